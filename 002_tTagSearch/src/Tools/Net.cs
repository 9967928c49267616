/*
 * Maps between an IP address and a hardware address of this machine's network adapters, using a
 * WMI query on IP-enabled adapter configurations. Each method returns the first adapter's value
 * when its argument is blank. It returns null when nothing matches.
 */
using System;
using System.Management;
using System.Net;


namespace tTagSearch.Tools
{
	/// <summary>
	/// Description of Net.
	/// </summary>
	internal class Net : Utils
	{
		public static string getMacAddress( string ipaddress )
		{
			//window network addapter infomation extrator
			string query   = "select * FROM Win32_NetworkAdapterConfiguration WHERE IPEnabled='TRUE'";
			ObjectQuery	objectQuery = new ObjectQuery(query);
			ManagementObjectSearcher objectSearcher = new ManagementObjectSearcher( objectQuery );
			ManagementObjectCollection collection = objectSearcher.Get();

			string macaddress = null;
			foreach ( ManagementObject mo in collection ) {
				if(String.IsNullOrWhiteSpace(ipaddress)) {
					macaddress = mo["MACAddress"].ToString();
					break;
				}
				string[] ipaddr = (string[]) mo["IPAddress"];
				// Only the first address of each adapter is compared, using an exact,
				// case-sensitive string match.
				if( ipaddress.Equals( ipaddr[0] ) ) {
					macaddress = mo["MACAddress"].ToString();
					break;
				}
			}			
			collection.Dispose();
			objectSearcher.Dispose();
			return macaddress;
		}
		
		public static string getIpAddress( string macaddress )
		{
			//window network addapter infomation extrator
			string query   = "select * FROM Win32_NetworkAdapterConfiguration WHERE IPEnabled='TRUE'";
			ObjectQuery	objectQuery = new ObjectQuery(query);
			ManagementObjectSearcher objectSearcher = new ManagementObjectSearcher( objectQuery );
			ManagementObjectCollection collection = objectSearcher.Get();
			
			string ipaddress = null;
			foreach ( ManagementObject mo in collection ) {
				if(String.IsNullOrWhiteSpace(macaddress)) {
					string[] ipaddr = (string[]) mo["IPAddress"];					
					ipaddress = ipaddr[0];
					break;
				}
				string macAdr = mo["MACAddress"].ToString();
				// The hardware address must match the exact string format WMI reports, case
				// included.
				if( macaddress.Equals(macAdr) ) {
					string[] ipaddr = (string[]) mo["IPAddress"];
					ipaddress = ipaddr[0]; 
					break;
				}
			}			
			collection.Dispose();
			objectSearcher.Dispose();
			return ipaddress;
		}
	}
}
