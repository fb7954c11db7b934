/*
 * A table cell carrying one player's state: status flags, nickname and face, a TGamer, the last
 * captcha and ban, and third-party software as TGuid values. Each flag is a plain bool, so it
 * defaults to false.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerInfoCell : TCell
    {
        public bool bot;
        public bool bountyJpWin;
        public bool busted;
        public bool disconnectionProtected;
        public string face;
        public TGamer gamer;
        public bool koWin;
        public TCaptcha lastCaptcha;
        public TBanInfo lastSetBan;
        public string nickname;
        public bool sitOut;
        public TGuid[] thirdPartySoft;
        public bool winner;
    }
}
