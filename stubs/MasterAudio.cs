// A stand-in for the Master Audio plug-in, which these machines lack: it plays nothing and prints the sound's name.
using System;

namespace DarkTonic.MasterAudio {

	public class MasterAudio {
		public static void PlaySound (string soundName) {
			Console.WriteLine ("PlaySound " + soundName);
		}
	}
}
