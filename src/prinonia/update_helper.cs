/*
 * Reads the update document at the URL held in settings and stores the text of a version element
 * in appVersionUp. The inner loop moves onto the element's text, ReadString collects it and leaves
 * the reader on the closing tag, which ends the loop. A later version element overwrites an
 * earlier one, and a self-closing one is skipped.
 */
using System;
using System.Xml;
using System.Windows.Forms;
namespace prinonia
{
    class update_helper
    {
        public string URLstring { get; set; }
        public string appVersionUp { get; set; }
        public string appTextUp { get; set; }
        public update_helper()
        {
            URLstring = String.Empty;
            appVersionUp = String.Empty;
            appTextUp = String.Empty;
        }

        public void get_update_details()
        {
            URLstring = Properties.Settings.Default.updateURL;


            using (XmlTextReader controlReader = new XmlTextReader(URLstring))
            {
                // External DTDs and entities are not fetched, because the resolver is null.
                controlReader.XmlResolver = null;
                while (controlReader.Read())
                {
                    if (controlReader.IsEmptyElement)
                    {
                        continue;
                    }
                    if (controlReader.IsStartElement() && controlReader.Name == "version")
                    {
                        while (controlReader.Read())
                        {

                            appVersionUp = controlReader.ReadString();
                            if (controlReader.Name == "version" && controlReader.NodeType == XmlNodeType.EndElement)
                            {
                                break;
                            }
                        }


                    }
                }

                controlReader.Close();

            }
        }

    }
}
