using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.History
{
    /// <summary>
    /// Fills the captcha history window from the service, selects the captcha it was opened for,
    /// and asks a new captcha when the window allows it.
    /// </summary>
    internal class CaptchaHistoryPresenter
    {
        private readonly CaptchaHistoryForm view;
        private readonly CaptchaHistoryService service;
        private readonly BLBaseGUID captchaId;
        private readonly bool canAskCaptcha;

        public CaptchaHistoryPresenter(CaptchaHistoryForm view, CaptchaHistoryService service, BLBaseGUID captchaId, bool canAskCaptcha)
        {
            this.view = view;
            this.service = service;
            this.captchaId = captchaId;
            this.canAskCaptcha = canAskCaptcha;
            view.SetPresenter(this);
        }

        public void Show()
        {
            view.Show();
        }

        public async Task Load()
        {
            BLCaptchaHistory history = await service.LoadHistory();
            view.SetPlayer(history?.Player ?? service.Player?.PlayerLogin, history?.Place ?? service.Player?.EnvironmentName);
            var rows = history?.Rows ?? new BLCaptchaHistoryRow[0];
            view.SetRows(rows);
            int selected = captchaId == null ? rows.Count - 1 : rows.ToList().FindIndex(row => captchaId.Equals(row.Id));
            view.SelectRow(selected);
            // Only a window opened for a player may ask, and only while the server allows it.
            view.SetAskCaptchaEnabled(canAskCaptcha && history != null && history.CanAskCaptcha);
        }

        public async Task AskCaptcha()
        {
            // A refusal reaches the main window through the service call's failure event.
            await service.AskCaptcha();
            await Load();
        }
    }
}
