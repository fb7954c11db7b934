using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.History
{
    /// <summary>
    /// The captchas asked of a player at one table or in one tournament, oldest first as sent.
    /// </summary>
    internal class BLCaptchaHistory
    {
        public BLCaptchaHistory(TCaptchaHistory transport, IServer server)
        {
            Player = transport.player?.login;
            Place = transport.tableName ?? transport.tournamentCaption?.name;
            CanAskCaptcha = transport.canAskCaptcha;
            Rows = (transport.rows ?? new TCaptchaHistoryRow[0]).Select(row => new BLCaptchaHistoryRow(row, server)).ToList();
        }

        public string Player { get; }

        /// <summary>
        /// The table or the tournament.
        /// </summary>
        public string Place { get; }

        /// <summary>
        /// Whether the server lets a new captcha be asked now (the player still plays there).
        /// </summary>
        public bool CanAskCaptcha { get; }

        public IReadOnlyList<BLCaptchaHistoryRow> Rows { get; }
    }

    internal class BLCaptchaHistoryRow
    {
        public BLCaptchaHistoryRow(TCaptchaHistoryRow transport, IServer server)
        {
            Id = TLConverterBase.GetBaseGUID(transport.guid);
            StartDate = transport.startDate;
            Question = transport.question;
            Answer = transport.answer;
            AnswerTime = transport.answerTime == null ? (TimeSpan?)null : TimeSpan.FromSeconds(transport.answerTime.Value);
            Result = transport.captchaResult == null ? null : TLConverter.GetDictionaryValueByKey("DYID_CAPTCHA_RESULT", transport.captchaResult, server);
            Initiator = transport.initiator?.name;
        }

        public BLBaseGUID Id { get; }

        public DateTime? StartDate { get; }

        public string Question { get; }

        public string Answer { get; }

        public TimeSpan? AnswerTime { get; }

        public string Result { get; }

        public string Initiator { get; }
    }
}
