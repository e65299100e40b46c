/*
 * Shows the Errors entries of a reply as rows in the LayoutRoot grid, appending them below any
 * rows already present each time a report arrives, with one column each for the row index, level,
 * message and value.
 */
using Diagram.Data.SilverlightData.Interfaces;
using System;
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
        /// Each Errors child is shown as a row below the rows already shown.
        /// </summary>
        void IErrorHandler.ShowErrorReport(XElement xe)
        {
            // Only direct Errors children are read, and this lazy query is evaluated when the
            // queued action runs.
            IEnumerable<XElement> errors = xe.Elements("Errors");
            // The caller may run off the UI thread, so grid changes are queued to the dispatcher.
            Action action = delegate
            {
                foreach (XElement error in errors)
                {
                    // The new row's index is the current row count, so with 2 rows already defined
                    // the first error goes to row 2 and is labelled "2".
                    Int32 line = LayoutRoot.RowDefinitions.Count;
                    LayoutRoot.RowDefinitions.Add(new RowDefinition());
                    AddText(line.ToString(), line, 0);
                    // The string cast gives null when a child is missing.
                    AddText((String)error.Element("Level"), line, 1);
                    AddText((String)error.Element("Message"), line, 2);
                    AddText((String)error.Element("Value"), line, 3);
                }
            };
            base.Dispatcher.BeginInvoke(action);
        }

        void AddText(String text, Int32 row, Int32 column)
        {
            TextBlock block = new TextBlock();
            block.Text = text;
            LayoutRoot.Children.Add(block);
            Grid.SetRow(block, row);
            Grid.SetColumn(block, column);
        }
    }
}
