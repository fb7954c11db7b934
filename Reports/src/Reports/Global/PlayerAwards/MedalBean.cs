using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.PlayerAwards
{
    /// <summary>
    /// What the medal dialog shows and edits, and the calls between the dialog and its logic: the
    /// dialog asks Save, the logic answers through OnSaveCompleted and, for an edit, OnLoadCompleted.
    /// </summary>
    class MedalBean
    {
        /// <summary>
        /// A medal's name and description in one language.
        /// </summary>
        public class LocalizedInfo
        {
            public LocalizedInfo(string name, string desciption)
            {
                Name = name;
                Desciption = desciption;
            }

            public string Name { get; set; }

            public string Desciption { get; set; }
        }

        public OperationType OperationType { get; set; }

        public BLBaseGUID DefaultLanguageId { get; set; }

        public IDictionary<BLBaseGUID, string> Languages { get; set; }

        public Dictionary<BLBaseGUID, LocalizedInfo> LocalizedInfos { get; set; }

        public Dictionary<BLBaseGUID, string> MedalTypes { get; set; }

        public BLBaseGUID IconType { get; set; }

        public BLBaseGUID SelectedType { get; set; }

        public int Weight { get; set; }

        public bool Activate { get; set; }

        public ImageData SmallImage { get; set; }

        public ImageData BigImage { get; set; }

        public Action Save { get; set; }

        public Action<bool> OnSaveCompleted { get; set; }

        public Action<bool> OnLoadCompleted { get; set; }
    }
}
