/*
 * Displays an editable list of aliases fetched from a service and writes the edited values back
 * into an outgoing request. PostLoad sends a GetAliases request built from the Desktop and Aliases
 * properties, passing the service as async state. The PostLoadPrivate callback parses the reply,
 * sorts the items by number and queues grid rows to the UI thread, recording one TextBox and one
 * type per alias. IAddRequest.Add later reads those shared dictionaries, so the Aliases element it
 * builds has no Alias children until the queued rows have been built.
 */
using Diagram.Data.SilverlightData;
using Diagram.Data.SilverlightData.Interfaces;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Xml.Linq;

namespace Diagram.UI.SilverlightDiagramUI
{
    public partial class SilverlightControlAlias : UserControl, IPostLoadService, IAddRequest, IErrorHandlerConsumer
    {
        IErrorHandler errorHandler;
        string desktop;
        string aliases;
        /// <summary>
        /// Keyed by each item's Alias value, filled on the UI thread and read by Add; a repeated
        /// alias keeps only the last box.
        /// </summary>
        Dictionary<String, TextBox> boxes = new Dictionary<string, TextBox>();
        /// <summary>
        /// Reply items keyed by their Number; an item whose Number was already seen replaces the
        /// earlier one.
        /// </summary>
        Dictionary<Int32, XElement> elements = new Dictionary<Int32, XElement>();
        Dictionary<String, String> types = new Dictionary<String, String>();
        /// <summary>
        /// Stays true until a reply has been parsed without an exception, so PostLoad can send the
        /// request again after a failure but not after a success.
        /// </summary>
        bool first = true;
        public SilverlightControlAlias()
        {
            InitializeComponent();
        }

        IErrorHandler IErrorHandlerConsumer.ErrorHandler
        {
            get
            {
                return errorHandler;
            }
            set
            {
                errorHandler = value;
            }
        }

        void IPostLoadService.PostLoad(IServiceClient service)
        {
            if (!first)
            {
                return;
            }
            this.FindErrorHandler();
            XElement req = XElement.Parse("<Aliases/>");
            req.SetDesktop(desktop);
            req.SetAliases(aliases);
            
            // The service is passed as async state so the callback can call EndExecute on the same
            // client.
            service.BeginExecute("GetAliases",req.ToString(),new AsyncCallback(PostLoadPrivate),service);

        }

        /// <summary>
        /// Appends one Aliases element to x with an Alias child per stored box; its Name child
        /// carries the alias key rather than the displayed name, and Value is the box's current
        /// text.
        /// </summary>
        void IAddRequest.Add(XElement x)
        {
            XElement req = XElement.Parse("<Aliases/>");
            req.SetDesktop(desktop);
            x.Add(req);

            foreach (String s in boxes.Keys)
            {
                XElement rs = XElement.Parse("<Alias/>");
                req.Add(rs);

                XElement rname = XElement.Parse("<Name/>");
                rname.Value = s;
                rs.Add(rname);

                TextBox box = boxes[s];
                XElement rvalue = XElement.Parse("<Value/>");
                rvalue.Value = box.Text;
                rs.Add(rvalue);

                XElement rtype = XElement.Parse("<Type/>");
                rtype.Value = types[s];
                rs.Add(rtype);
            }
        }

        public String Desktop
        {
            get
            {
                return desktop;
            }
            set
            {
                desktop = value;
            }
        }
        public String Aliases
        {
            get
            {
                return aliases;
            }
            set
            {
                aliases = value;
            }
        }

        /// <summary>
        /// Does nothing unless the call completed; parse failures, such as a non-numeric Number, go
        /// to ShowError and leave first true.
        /// </summary>
        void PostLoadPrivate(IAsyncResult result)
        {
            if (result.IsCompleted)
            {
                try
                {
                    IServiceClient service = result.AsyncState as IServiceClient;
                    String xml = service.EndExecute(result);
                    XElement res = XElement.Parse(xml);
                    foreach(XElement re in res.Elements("Item"))
                    {
                        Int32 i = Int32.Parse(re.Element("Number").Value);
                        elements[i] = re;
                    }
                    // Example: Numbers 9, 2, 5 give rows for 2, 5, 9 labelled 1, 2, 3, so labels
                    // count lines rather than showing the Number values.
                    List<Int32> numbers = new List<int>(elements.Keys);
                    numbers.Sort();

                    Int32 line = 1;
                    // Grid changes must run on the UI thread, so row building is queued and runs
                    // after this method returns, outside the try block.
                    Action action = delegate
                    {
                        foreach (Int32 i in numbers)
                        {
                            XElement re = elements[i];
                            String number = line.ToString();
                            String name = re.Element("Name").Value;
                            String value = re.Element("Value").Value;

                            grid.RowDefinitions.Add(new RowDefinition());

                            TextBlock tn = new TextBlock();
                            tn.Text = number;
                            grid.Children.Add(tn);
                            Grid.SetRow(tn, line);
                            Grid.SetColumn(tn, 0);

                            TextBlock tna = new TextBlock();
                            tna.Text = name;
                            grid.Children.Add(tna);
                            Grid.SetRow(tna, line);
                            Grid.SetColumn(tna, 1);

                            TextBox tv = new TextBox();
                            tv.Text = value;
                            String talias = re.Element("Alias").Value;
                            // The box is looked up by the Alias element, while the row shows the
                            // Name element.
                            boxes[talias] = tv;
                            types[talias] = re.Element("Type").Value;

                            grid.Children.Add(tv);
                            Grid.SetRow(tv, line);
                            Grid.SetColumn(tv, 2);

                            line++;
                        }
                    };
                    base.Dispatcher.BeginInvoke(action);
                        
                    // Runs right away, possibly before the queued rows appear.
                    res.ShowErrorReport();
                    first = false;
                }
                catch(Exception e)
                {
                    this.ShowError(e);
                }
            }
        }
    }
}
