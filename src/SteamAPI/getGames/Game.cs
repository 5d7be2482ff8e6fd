namespace SteamAPI.getGames
{
    /// <summary>One owned game as IPlayerService/GetOwnedGames lists it</summary>
    public class Game
    {
        public int appid { get; set; }
        public string name { get; set; }
        /// <summary>Minutes played</summary>
        public int playtime_forever { get; set; }
        /// <summary>Hash of the icon in the media.steampowered.com image URL</summary>
        public string img_icon_url { get; set; }
    }
}
