// Stand-in of the Android platform API (Mono.Android), not Android's code: system services,
// colours, locations, logging and the Java base types, written from the app's calls.
using System;
using System.Linq;
using Android.App;

namespace Android.OS
{
	public class Bundle { }

	public interface IBinder { }

	internal class Binder : IBinder { }

	public static class Process
	{
		public static int MyPid () => Environment.ProcessId;

		/// <summary>Ends the app at once: no activity gets another callback.</summary>
		public static void KillProcess (int pid)
		{
			if (pid != MyPid ())
				return;
			Host.Zasobnik.Clear ();
			Host.Ukoncena = true;
		}
	}

	public static class Build
	{
		public static string Manufacturer => "stand-in";
		public static string Model => "Device";
		public static string Serial => Environment.MachineName;

		public static class VERSION
		{
			public static string Release => Environment.OSVersion.VersionString;
		}
	}
}

namespace Android.Runtime
{
	public static class ResourceIdManager
	{
		/// <summary>The app's ids are its own constants; no library ids need updating.</summary>
		public static void UpdateIdValues () { }
	}
}

namespace Android.Util
{
	public static class Log
	{
		public static void Debug (string tag, string msg) => Console.Error.WriteLine ("D/" + tag + ": " + msg);
	}
}

namespace Android.Graphics
{
	public struct Color
	{
		readonly uint argb;

		Color (uint argb) => this.argb = argb;

		public static Color White => new Color (0xFFFFFFFF);
		public static Color Red => new Color (0xFFFF0000);
		public static Color Green => new Color (0xFF00FF00);
		public static Color Gray => new Color (0xFF888888);
		public static Color Transparent => new Color (0);

		/// <summary>#RRGGBB or #AARRGGBB.</summary>
		public static Color ParseColor (string colorString)
		{
			if (colorString.Length != 7 && colorString.Length != 9 || colorString [0] != '#')
				throw new ArgumentException ("Unknown color");
			uint hodnota = Convert.ToUInt32 (colorString.Substring (1), 16);
			return new Color (colorString.Length == 7 ? hodnota | 0xFF000000 : hodnota);
		}

		public override string ToString () => "#" + argb.ToString ("X8");
	}
}

namespace Android.Graphics.Drawables
{
	public abstract class Drawable { }
}

namespace Android.Net
{
	public class Uri
	{
		readonly string text;

		Uri (string text) => this.text = text;

		public static Uri Parse (string uriString) => new Uri (uriString);

		/// <summary>Escapes all but letters, digits and _-!.~'()* as %XX octets of UTF-8.</summary>
		public static string Encode (string s) =>
			string.Concat (System.Text.Encoding.UTF8.GetBytes (s).Select (b => char.IsAsciiLetterOrDigit ((char)b) || "_-!.~'()*".Contains ((char)b) ? ((char)b).ToString () : "%" + b.ToString ("X2")));

		public override string ToString () => text;
	}

	public class NetworkInfo
	{
		public bool IsConnected { get; internal set; }
	}

	public class ConnectivityManager
	{
		/// <summary>Null while the device has no network, as on Android.</summary>
		public NetworkInfo ActiveNetworkInfo => Host.Sit ? new NetworkInfo { IsConnected = true } : null;
	}
}

namespace Android.Locations
{
	public enum Accuracy { Medium = 2 }
	public enum Power { Medium = 2 }
	public enum Availability { Available = 2 }

	public class Criteria
	{
		public Accuracy Accuracy { get; set; }
		public Power PowerRequirement { get; set; }
	}

	public interface ILocationListener
	{
		void OnLocationChanged (Location location);
		void OnProviderDisabled (string provider);
		void OnProviderEnabled (string provider);
		void OnStatusChanged (string provider, Availability status, Android.OS.Bundle extras);
	}

	public class Location
	{
		const double PolomerZeme = 6371008.8;

		public Location (string provider) { }

		public double Latitude { get; set; }
		public double Longitude { get; set; }

		/// <summary>Metres along the Earth's surface (haversine on the mean radius).</summary>
		public float DistanceTo (Location dest)
		{
			double f1 = Latitude * Math.PI / 180, f2 = dest.Latitude * Math.PI / 180;
			double df = f2 - f1, dl = (dest.Longitude - Longitude) * Math.PI / 180;
			double a = Math.Pow (Math.Sin (df / 2), 2) + Math.Cos (f1) * Math.Cos (f2) * Math.Pow (Math.Sin (dl / 2), 2);
			return (float)(2 * PolomerZeme * Math.Asin (Math.Sqrt (a)));
		}
	}

	public class LocationManager
	{
		/// <summary>"gps" while the phone's location is on; otherwise only "passive" is enabled.</summary>
		public string GetBestProvider (Criteria criteria, bool enabledOnly) => Host.Gps || !enabledOnly ? "gps" : "passive";

		public void RequestLocationUpdates (string provider, long minTime, float minDistance, ILocationListener listener) => Host.Posluchaci [listener] = provider;

		public void RemoveUpdates (ILocationListener listener) => Host.Posluchaci.Remove (listener);
	}
}

namespace Java.Lang
{
	public class Object { }
}

// Namespaces that the app imports and uses nothing of.
namespace Android.Webkit { internal class NamespacePlaceholder { } }
namespace Android.Text { internal class NamespacePlaceholder { } }
namespace Android.Text.Method { internal class NamespacePlaceholder { } }
namespace Android.Provider { internal class NamespacePlaceholder { } }
namespace Java.Net { internal class NamespacePlaceholder { } }
namespace Java.IO { internal class NamespacePlaceholder { } }
namespace Java.Util.Zip { internal class NamespacePlaceholder { } }
