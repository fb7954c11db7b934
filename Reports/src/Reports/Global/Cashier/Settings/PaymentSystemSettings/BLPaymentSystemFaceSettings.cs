/*
 * Represents a payment system's settings for one face: the face name, a visibility flag and a
 * dictionary of PaymentSystemProperty objects keyed by name. One constructor builds it from a
 * transport. The other copies an existing instance into a fresh dictionary of new
 * PaymentSystemProperty objects made from the source's values. CreateTransport turns the current
 * state back into a transport.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PaymentSystemSettings
{
	internal class BLPaymentSystemFaceSettings : ITransportable<TPaymentSystemFaceSettings>
	{
		private readonly string face;
		private bool visible;

		public BLPaymentSystemFaceSettings(TPaymentSystemFaceSettings transport, IServer server)
		{
			face = transport.face;
			visible = transport.visible;
			// ToDictionary throws if two properties share a Name, so property names must be unique
			// within a face.
			Properties = transport.properties.Select(property => new PaymentSystemProperty(property, server))
				.ToDictionary(property => property.Name);
		}

		public BLPaymentSystemFaceSettings(BLPaymentSystemFaceSettings faceSettings)
		{
			face = faceSettings.Face;
			visible = faceSettings.Visible;
			Properties = new Dictionary<string, PaymentSystemProperty>();
			foreach (var pair in faceSettings.Properties)
				Properties.Add(pair.Key, new PaymentSystemProperty(pair.Value));
		}

		public string Face
		{
			get { return face; }
		}

		public bool Visible
		{
			get { return visible; }
			set { visible = value; }
		}

		public bool IsDefault
		{
			// A null or empty face name marks these as the default settings.
			get { return string.IsNullOrEmpty(face); }
		}

		public IDictionary<string, PaymentSystemProperty> Properties { get; private set; }

		/// <summary>
		/// The indexer throws KeyNotFoundException for an unknown name, so only properties that
		/// came in with the settings can be changed. EqualsPropertyValue follows the same rule.
		/// </summary>
		public void ChangePropertyValue(string propertyName, string propertyValue) 
		{
			Properties[propertyName].Value = propertyValue;
		}

		/// <summary>
		/// Looks the property up by name and compares only the Value strings with ==.
		/// </summary>
		public bool EqualsPropertyValue(PaymentSystemProperty property) 
		{
			return Properties[property.Name].Value == property.Value;
		}

		public TPaymentSystemFaceSettings CreateTransport() 
		{
			// The face name goes through TLConverter.PrepareString before it is sent. The property
			// order follows the dictionary's enumeration.
			return new TPaymentSystemFaceSettings() 
			{
				face = TLConverter.PrepareString(face),
				visible = visible,
				properties = Properties.Select(item => item.Value.CreateTransport()).ToArray()
			};
		}
	}
}
