/*
 * Picks an address of this machine, preferring either a private-range or a non-private one, and
 * tests IPv4 addresses against the private ranges.
 */
using System;
using System.Net;

namespace Jalnetia.Networking
{

	public class  NetUtilities {
	public static IPAddress FindIPAddress(bool localPreference) {
		return FindIPAddress(Dns.GetHostEntry(Dns.GetHostName()), localPreference);
	}
	
	public static IPAddress FindIPAddress(IPHostEntry host, bool localPreference) {
		if(host == null) {
			throw new ArgumentNullException("host");
		}
		
		// A single address is returned whatever the preference. An empty list falls through to
		// AddressList[0] and throws IndexOutOfRangeException.
		if(host.AddressList.Length == 1)
			return host.AddressList[0];
		
		foreach(IPAddress address in host.AddressList) {
			bool localAddress = IsLocal(address);
			
			if(localAddress && localPreference) {
				return address;
			}
			
			if(!localAddress && !localPreference) {
				return address;
			}
		}
		
		return host.AddressList[0];
	}
	
	public static bool IsLocal(IPAddress address) {
		if(address == null) {
			throw new ArgumentNullException("address");
		}
		
		byte[] bytes = address.GetAddressBytes();
		
		return bytes[0] == 10 ||
			bytes[0] == 192 && bytes[1] == 168 ||
			bytes[0] == 172 && bytes[1] >= 16 && bytes[1] <= 31;
	}
}
}
