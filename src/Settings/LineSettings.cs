/*
 * Serializable line settings: port name, baud rate, parity as an int, and byte device addresses in
 * a list that starts empty rather than null.
 */
using System;
using System.Collections.Generic;

namespace Jalnetia.Settings
{
	[Serializable]
	public class LineSettings
	{
		public LineSettings()
		{
			DeviceAddressList = new List<byte>();
		}
		
		public string PortName{ set; get; }
		public int BaudRate { set;get; }
		public int Parity { set; get; }
		public List<byte> DeviceAddressList {set; get; }
	}
}
