/*
 * Represents a named game parameters preset that can be edited and sent back as a
 * TGameParametersPreset. The server-only constructor leaves every field null for the caller to set
 * through the properties. The transport constructor converts the game math and the id through the
 * converter helpers. Equality and hashing use the same two values, the base Guid and the name, so
 * two presets with the same Guid but different names are not equal.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common
{
    public class BLGameParametersPreset : BLBaseEditable<TGameParametersPreset>
    {
        private string gameName;
        private BLBaseGameMath gameMath;
        private BLBaseGUID gameParametersId;
        private string name;

        public BLGameParametersPreset(IServer server) : base(server)
        {
        }

        public BLGameParametersPreset(TGameParametersPreset preset, IServer server) : base(preset, server)
        {
            this.gameMath = ServiceManager.Reports.Common.TLConverter.GetGameMath(preset.gameMath);
            this.gameParametersId = TLConverterBase.GetBaseGUID(preset.gameParametersId);
            this.name = preset.name;
            this.gameName = preset.gameName;
        }

        public string GameName
        {
            get { return gameName; }
            set { this.gameName = value; }
        }
        public BLBaseGameMath GameMath
        {
            get { return gameMath; }
            set { this.gameMath = value; }
        }
        public BLBaseGUID GameParametersId
        {
            get { return gameParametersId; }
            set { this.gameParametersId = value; }
        }
        public string Name
        {
            get { return name; }
            set { this.name = value; }
        }

        protected override TGameParametersPreset ConverToTransport()
        {
            var t = new TGameParametersPreset();
            
            t.gameName = this.gameName;
            // The name, id and game math go through the Prepare converters, while gameName is
            // copied as it stands.
            t.name = ServiceManager.Reports.Common.TLConverter.PrepareString(this.name);
            t.gameParametersId = ServiceManager.Reports.Common.TLConverter.PrepareGuid(this.gameParametersId);
            t.gameMath = ServiceManager.Reports.Common.TLConverter.PrepareGameMath(this.gameMath);

            return t;
        }

        public override int GetHashCode()
        {
            // XOR of the name and Guid hashes, matching the two fields that Equals compares.
            return this.name.GetHashCode() ^ Guid.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            // Comparing runtime types means an instance of a derived class never equals a plain
            // BLGameParametersPreset, even with a matching Guid and name.
            if (obj == null || obj.GetType() != this.GetType())
            {
                return false;
            }

            if (obj == this)
            {
                return true;
            }

            var n = (BLGameParametersPreset)obj;

            return n.Guid.Equals(Guid) && n.name == this.name;
        }
    }
}
