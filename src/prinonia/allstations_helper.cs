using System;
using System.Collections;
using System.Xml;
using System.Windows.Forms;
namespace prinonia
{
    /// <summary>
    /// Loads the station list, with the station ids and names kept in two lists that share the same
    /// index.
    /// </summary>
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


            using (XmlTextReader controlReader = new XmlTextReader(URLstring))
            {
                controlReader.XmlResolver = null;

                while (controlReader.Read())
                {
                    if (controlReader.IsEmptyElement)
                    {
                        break;
                    }
                    if (controlReader.IsStartElement() && controlReader.Name == "station")
                    {
                        // The id is taken from the attribute of the start tag before the inner
                        // loop moves the reader past it. A station without an id adds null.
                        station_ids.Add(controlReader.GetAttribute("id"));
                        while (controlReader.Read())
                        {

                            // A station with no name element adds an id but no name, which shifts
                            // every later name against its id.
                            if (controlReader.Name == "name")
                            {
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
