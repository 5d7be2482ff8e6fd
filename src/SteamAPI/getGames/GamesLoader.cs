namespace SteamAPI.getGames
{
    using System.Collections.Generic;
    using System.Net;
    using System.Web.Script.Serialization;

    public class GamesLoader
    {
        /// <summary>The games that the Steam account owns, with their names and icons</summary>
        /// <param name="steamId">Steam64 ID of the account</param>
        public static List<Game> Load(string steamId)
        {
            using (WebClient wc = new WebClient())
            {
                string json = wc.DownloadString($@"http://api.steampowered.com/IPlayerService/GetOwnedGames/v0001/?key=YOUR_STEAM_API_KEY&steamid={steamId}&format=json&include_appinfo=1");
                return new JavaScriptSerializer().Deserialize<OwnedGames>(json).response.games;
            }
        }

        /// <summary>The answer's shape: {"response":{"game_count":N,"games":[...]}}</summary>
        private class OwnedGames
        {
            public Response response { get; set; }
        }

        private class Response
        {
            public List<Game> games { get; set; }
        }
    }
}
