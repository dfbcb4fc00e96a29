/*
 * Checks the helper rules without opening a window. One text_helper instance serves every title
 * and cut test. The registry tests clear the key themselves, because this class has no constructor
 * that does it. The station list is read from a temp file through ProgramDriver.ReadFromFile, and
 * the news feed comes from the local server.
 */
using System.Collections;
using Xunit;
using prinonia.Properties;

namespace prinonia.Tests
{
    /// <summary>
    /// The rules the jobs rest on: the station list, the now-playing title, the tray text cut, the stored
    /// favourites and defaults, and the news reader.
    /// </summary>
    public class RuleTests
    {
        private readonly text_helper text = new text_helper();

        [Fact]
        public void TitleWithAllFourPartsIsSplit()
        {
            string title = "Artist Name: Song Title :: RADIO BRIVARO FM :: ObtaNia";

            // The full parse succeeds only when artist, song and station are all present; the
            // station is the part before the last " :: ".
            Assert.True(text.ParseTitleAllData(title));
            Assert.Equal("Artist Name", text.GetArtist(title));
            Assert.Equal("Song Title", text.GetTitle(title));
            Assert.Equal("RADIO BRIVARO FM", text.GetStationName(title));
        }

        [Fact]
        public void StationOnlyTitleGivesTheStation()
        {
            string title = "RADIO BRIVARO MAXXX :: ObtaNia";

            // Without an artist and song, the full parse fails and GetStationName returns an empty
            // string; GetStationNameNoTitle is the accessor for this shorter form.
            Assert.False(text.ParseTitleAllData(title));
            Assert.Equal("", text.GetStationName(title));
            Assert.Equal("RADIO BRIVARO MAXXX", text.GetStationNameNoTitle(title));
        }

        [Fact]
        public void TitleThatDoesNotMatchGivesNothing()
        {
            Assert.False(text.ParseTitleAllData("Just some page"));
            Assert.Equal("", text.GetArtist("Just some page"));
            Assert.Equal("", text.GetStationNameNoTitle("Just some page"));
        }

        [Fact]
        public void SubStringCutKeepsShortTextAndCutsLongTextOnAWord()
        {
            Assert.Equal("short text", text.SubStringCut("short text", 64));
            // The ten-character "ab cd efgh" with limit 10 is cut back to the whole words "ab cd"
            // and gets "..." added; text under the limit comes back unchanged.
            Assert.Equal("ab cd...", text.SubStringCut("ab cd efgh", 10));
        }

        [Fact]
        public void FavouriteIdsAreNullWhenNoneAndSplitOnCommas()
        {
            ProgramDriver.ClearRegistry();
            registry_helper registry = new registry_helper();
            Assert.Null(registry.GetFavIDs());

            // SaveFavIDs stores null as an empty string, which GetFavIDs also reports as null.
            registry.SaveFavIDs(null);
            Assert.Null(registry.GetFavIDs());

            registry.SaveFavIDs("228");
            Assert.Equal(new ArrayList { "228" }, registry.GetFavIDs());

            registry.SaveFavIDs("228,243,232");
            Assert.Equal(new ArrayList { "228", "243", "232" }, registry.GetFavIDs());
        }

        [Fact]
        public void StartupValuesFillOnlyWhatIsMissing()
        {
            ProgramDriver.ClearRegistry();
            registry_helper registry = new registry_helper();
            // A display size stored beforehand must survive, while missing names get their
            // defaults, such as "none" for the station id.
            registry.write_registry(Settings.Default.regArr[7], "mini");

            registry.set_startup_values();

            Assert.Equal("mini", registry.read_registry(Settings.Default.regArr[7]));
            Assert.Equal("none", registry.read_registry(Settings.Default.regArr[4]));
            Assert.Equal("false", registry.read_registry(Settings.Default.regArr[1]));
        }

        [Fact]
        public void StationListPassesEmptyElementsAndKeepsIdsWithTheirNames()
        {
            allstations_helper stations = new allstations_helper();

            ProgramDriver.ReadFromFile("stationsURL", "<stations><station id=\"228\"><name>A</name></station><station id=\"243\"/>" +
                "<station id=\"232\"></station><station id=\"251\"><name>D</name></station></stations>", stations.get_station_details);

            // Stations with no name element or an empty one are dropped together with their ids,
            // so both lists stay aligned by index.
            Assert.Equal(new ArrayList { "228", "251" }, stations.station_ids);
            Assert.Equal(new ArrayList { "A", "D" }, stations.station_names);
        }

        [Fact]
        public void NewsFeedIsReadPastASelfClosingElement()
        {
            rss_helper rss = new rss_helper();

            // The served feed contains a self-closing element, and all three items must still be
            // read, with their links in item order.
            rss.getRssFeed();

            Assert.Equal(3, rss.rssTitleArray.Count);
            Assert.Equal("http://news.example/ramowka", rss.rssLinkArray[0]);
            Assert.Equal("http://news.example/lista", rss.rssLinkArray[2]);
        }
    }
}
