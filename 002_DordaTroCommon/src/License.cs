using System;

namespace DordaTro.Common
{
	/// <summary>
	/// The licence data that the key file holds; Licensing checks it.
	/// </summary>
	[Serializable]
	public class License
	{
		public Guid ApplicationID { get; set; }
		public string OrderProvider { get; set; }
		public string OrderNumber { get; set; }
		public string RegistrationName { get; set; }
		public uint HardwareID { get; set; }
		public DateTime? EndLicenseDate { get; set; }
		public Guid ControlKey { get; set; }
	}
}
