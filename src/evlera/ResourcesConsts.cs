/*
 * Holds the resource folder prefixes for sound effects and background music.
 */
using UnityEngine;

namespace evlera {
	public class ResourcesConsts {
		public static string AudioSEPath = "Sounds/SE/";
		public static string AudioBGMPath = "Sounds/BGM/";
	}
}
