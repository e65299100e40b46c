using Diagram.Data.SilverlightData.Interfaces;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Xml.Linq;

namespace Diagram.UI.SilverlightDiagramUI
{
    public partial class SilverlightControlErrorHandler : UserControl, IErrorHandler
    {
        public SilverlightControlErrorHandler()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each Errors child is visited, but nothing is shown for it yet, so the report currently
        /// produces no output.
        /// </summary>
        void IErrorHandler.ShowErrorReport(XElement xe)
        {
            IEnumerable<XElement> errors = xe.Elements("Errors");
            foreach (XElement error in errors)
            {
            }            
        }
    }
}
