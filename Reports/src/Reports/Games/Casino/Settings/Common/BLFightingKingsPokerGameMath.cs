/*
 * Keeps the frequency settings of a poker game math: one integer per named hand combination, plus
 * double-game and six-card win frequencies. A new instance starts every combination and both
 * frequencies at zero. The transport constructor pairs the incoming combinationFrequency array
 * with COMBINATIONS by position. CreateTransport writes the dictionary values back as an array,
 * and InitTrasport fills in the fields handled by the base class.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common
{
    internal class BLFightingKingsPokerGameMath : BLBaseGameMath
    {
        /// <summary>
        /// The order of these names is the order of the transport's combinationFrequency array:
        /// index 0 maps to the first name, index 1 to the second, and so on.
        /// </summary>
        [SuppressMessage
        ("StyleCop.CSharp.NamingRules",
        "SA1310:FieldNamesMustNotContainUnderscore",
        Justification = "Reviewed.")]
        public static readonly string[] COMBINATIONS = new string[]
            {
                "Jacks or Better",
                "Two Pairs",
                "Three of Kind",
                "Straight",
                "Flush",
                "Full House",
                "Four of a Kind",
                "Straight Flush",
                "Five of a Kind",
                "Royal Flash"
            };
        private readonly IDictionary<string, int> combinationDictionary;
        private int doubleGameWinFrequency;
        private int sixCardWinFrequency;

        public BLFightingKingsPokerGameMath()
        {
            this.combinationDictionary = new Dictionary<string, int>();
            foreach (var combination in COMBINATIONS)
            {
                this.combinationDictionary.Add(combination, 0);
            }

            this.doubleGameWinFrequency = 0;
            this.sixCardWinFrequency = 0;
        }

        public BLFightingKingsPokerGameMath(TFightingKingsPokerGameMath gameMath)
            : base(gameMath)
        {
            // An array longer than COMBINATIONS throws IndexOutOfRangeException at
            // COMBINATIONS[i]. A shorter one leaves the trailing names absent, so GetSetting on
            // them throws KeyNotFoundException; for example, a three-element array fills only the
            // first three names.
            this.combinationDictionary = new Dictionary<string, int>(gameMath.combinationFrequency.Length);
            int i = 0;
            foreach (var combination in gameMath.combinationFrequency)
            {
                this.combinationDictionary.Add(COMBINATIONS[i], combination);
                i++;
            }
            this.doubleGameWinFrequency = gameMath.doubleGameWinFrequency;
            this.sixCardWinFrequency = gameMath.sixCardWinFrequency;
        }

        public int GetSetting(string name)
        {
            return this.combinationDictionary[name];
        }

        /// <summary>
        /// An unknown name adds a new entry rather than failing, and that entry then adds one
        /// element to the array sent by CreateTransport.
        /// </summary>
        public void SetSetting(string name, int value)
        {
            this.combinationDictionary[name] = value;
        }

        public int DoubleGameWinFrequency
        {
            get { return this.doubleGameWinFrequency; }
            set { this.doubleGameWinFrequency = value; }
        }

        public int SixCardWinFrequency
        {
            get { return this.sixCardWinFrequency; }
            set { this.sixCardWinFrequency = value; }
        }

        public override TAbstractGameMath CreateTransport()
        {
            var gameMath = new TFightingKingsPokerGameMath();
            gameMath.combinationFrequency = this.combinationDictionary.Values.ToArray();
            gameMath.doubleGameWinFrequency = this.doubleGameWinFrequency;
            gameMath.sixCardWinFrequency = this.sixCardWinFrequency;
            
            InitTrasport(gameMath);

            return gameMath;
        }
    }
}
