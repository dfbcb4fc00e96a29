/*
 * Reads a station list from the XML at the URL held in settings and fills two parallel lists,
 * station_ids and station_names, where the same index refers to the same station.
 * get_station_details clears both lists first, so each call replaces the earlier result. An
 * exception from the reader, such as a failed download, reaches the caller and leaves only the
 * stations read before it.
 */
using System;
using System.Collections;
using System.Xml;
using System.Windows.Forms;
namespace prinonia
{
    class allstations_helper
    {
        string URLstring { get; set; }
        public ArrayList station_names { get; set; }
        public ArrayList station_ids { get; set; }

        public allstations_helper()
        {
            URLstring = String.Empty;
            station_names = new ArrayList();
            station_ids = new ArrayList();

        }

        public void get_station_details()
        {
            URLstring = Properties.Settings.Default.stationsURL;
            station_names.Clear();
            station_ids.Clear();


            // The reader fetches and parses the document as a stream; XmlResolver is set to null
            // so that external DTDs or entities named in it are not fetched.
            using (XmlTextReader controlReader = new XmlTextReader(URLstring))
            {
                controlReader.XmlResolver = null;

                while (controlReader.Read())
                {
                    // Self-closing elements, such as a station with no children, are passed over.
                    if (controlReader.IsEmptyElement)
                    {
                        continue;
                    }
                    if (controlReader.IsStartElement() && controlReader.Name == "station")
                    {
                        // GetAttribute returns null when the station has no id attribute, and that
                        // null is what gets stored as the id.
                        string id = controlReader.GetAttribute("id");
                        while (controlReader.Read())
                        {

                            // The id is added together with its name, so a station with no name
                            // element is left out and the two lists stay in step.
                            if (controlReader.Name == "name")
                            {
                                station_ids.Add(id);
                                station_names.Add(controlReader.ReadString());
                            }
                            else if (controlReader.Name == "station" && controlReader.NodeType == XmlNodeType.EndElement)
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
