/*
 * Serializable with XmlSerializer, writing Id as an XML attribute and Name and Term as the child
 * elements "name" and "term".
 */
using System;
using System.Xml.Serialization;

namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
	[Serializable]
	public class Entitlement
	{
		[XmlAttribute]
		public int Id { get; set; }

		[XmlElement("name")]
		public string Name { get; set; }

		[XmlElement("term")]
		public OffOn Term { get; set; }
	}
}
