/*
 * Holds process-wide connection and session settings, read from the string table the first time
 * the class is used. It also derives a per-machine hash from the hardware addresses of the network
 * interfaces. The hash is built once, in the static constructor, and any failure there leaves it
 * empty. Each instance copies that hash and four settings strings when it is created. LogMessage
 * hands the instance and a message to a method that the service locator invokes by name.
 */
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;
internal sealed class MachineIdentity
{
	public static string ServerAddress;
	public static string ServerPort;
	public static string ApiVersion;
	public static string ClientId;
	public static string ClientSecret;
	public static string SessionToken;
	public static string UserName;
	public static string Password;
	public static string Region;
	public static string Locale;
	public static string ChannelName;
	public static string LobbyName;
	public static string RoomName;
	public static string PlayerTag;
	public static string ProfileName;
	private static string cachedMachineHash;
	/// <summary>
	/// Instance initializers run after the static constructor, so every instance gets the finished
	/// hash, or an empty string if hashing failed.
	/// </summary>
	private string machineHash = MachineIdentity.cachedMachineHash;
	private string firstSetting = StringTable2.GetString(302648915);
	private string secondSetting = StringTable2.GetString(302648952);
	private string thirdSetting = StringTable2.GetString(302648873);
	private string fourthSetting = StringTable2.GetString(302648555);
	static MachineIdentity()
	{
		MachineIdentity.ServerAddress = StringTable2.GetString(302649300);
		MachineIdentity.ServerPort = StringTable2.GetString(302649313);
		MachineIdentity.ApiVersion = StringTable2.GetString(302649331);
		MachineIdentity.ClientId = StringTable2.GetString(302649226);
		MachineIdentity.ClientSecret = StringTable2.GetString(302649255);
		MachineIdentity.SessionToken = StringTable2.GetString(302649264);
		MachineIdentity.UserName = StringTable2.GetString(302649165);
		MachineIdentity.Password = StringTable2.GetString(302649178);
		MachineIdentity.Region = StringTable2.GetString(302649210);
		MachineIdentity.Locale = StringTable2.GetString(302649135);
		MachineIdentity.ChannelName = StringTable2.GetString(302657740);
		MachineIdentity.LobbyName = StringTable2.GetString(302657773);
		MachineIdentity.RoomName = StringTable2.GetString(302657785);
		MachineIdentity.PlayerTag = StringTable2.GetString(302657686);
		MachineIdentity.ProfileName = StringTable2.GetString(302657708);
		try
		{
			// Any exception in this block is caught below, so type initialization never fails
			// because of interface or hashing errors.
			NetworkInterface[] allNetworkInterfaces = NetworkInterface.GetAllNetworkInterfaces();
			string empty = string.Empty;
			List<string> list = new List<string>();
			NetworkInterface[] array = allNetworkInterfaces;
			for (int i = 0; i < array.Length; i++)
			{
				NetworkInterface networkInterface = array[i];
				PhysicalAddress physicalAddress = networkInterface.GetPhysicalAddress();
				// Interfaces with no hardware address give an empty string and are skipped, so
				// they do not affect the hash.
				if (physicalAddress.ToString() != string.Empty)
				{
					list.Add(physicalAddress.ToString());
				}
			}
			// Sorting makes the hash independent of the order in which interfaces are listed. For
			// example, addresses B and A are both joined as AB.
			list.Sort();
			string text = string.Empty;
			foreach (string current in list)
			{
				text += current;
			}
			byte[] bytes = Encoding.UTF8.GetBytes(text);
			SHA1CryptoServiceProvider sHA1CryptoServiceProvider = new SHA1CryptoServiceProvider();
			// The SHA-1 digest becomes a hex string, from which every occurrence of one
			// string-table entry is removed.
			empty = BitConverter.ToString(sHA1CryptoServiceProvider.ComputeHash(bytes)).Replace(StringTable2.GetString(302677868), string.Empty);
			MachineIdentity.cachedMachineHash = empty;
		}
		catch
		{
			string empty = string.Empty;
			MachineIdentity.cachedMachineHash = empty;
		}
	}
	public void LogMessage(string a)
	{
		object[] args = new object[2];
		args[0] = this;
		args[1] = a;
		// Passes this instance and the message as two arguments to a method looked up by name in
		// the current service locator context.
		ServiceLocator.GetInstance().Invoke(ServiceLocator.GetContext(), "%nKJk8OuKH", args);
	}
}
