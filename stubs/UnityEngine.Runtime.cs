// Stand-in for the Unity engine (UnityEngine), not Unity itself: the device (a 640 x 1136 phone), assets from
// Assets/Resources, PlayerPrefs in a file, silent audio, WWW over HttpClient and Google Play's Social API,
// only as far as the project's code calls them. Nothing is drawn and no sound is played.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using UnityEngine.SocialPlatforms;

namespace UnityEngine {
	public enum RuntimePlatform {Android, IPhonePlayer}
	
	public enum SystemLanguage {Arabic, Chinese, English, French, German, Indonesian, Italian, Japanese, Korean, Portuguese, Russian, Spanish, Thai, Turkish, Vietnamese, ChineseSimplified, ChineseTraditional}
	
	public enum TextAnchor {MiddleLeft, MiddleCenter, MiddleRight}
	
	public enum TextureFormat {ARGB32}
	
	public static class Screen {
		public static int width { get { return 640; } }
		public static int height { get { return 1136; } }
	}
	
	public sealed class Camera : Behaviour {
		public static readonly Camera main = new Camera();
		public float orthographicSize;
	}
	
	public static class Physics {
		public static Vector3 gravity;
	}
	
	public static class Application {
		public static int targetFrameRate;
		/// <summary>
		/// Always Android and English here, whatever the machine; Unity reports the device's own.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static SystemLanguage systemLanguage { get { return SystemLanguage.English; } }
		
		// the game's own files; UNITY_DATA_PATH moves them, so that a try or a test never touches a player's save
		public static string persistentDataPath = Environment.GetEnvironmentVariable("UNITY_DATA_PATH") ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "unity3d", "Triple Slots x2");
		
		// the Assets folder, copied beside the build
		public static string dataPath { get { return Path.Combine(AppContext.BaseDirectory, "Assets"); } }
		
		public static string temporaryCachePath {
			get { return Directory.CreateDirectory(Path.Combine(persistentDataPath, "cache")).FullName; }
		}
		
		public static void OpenURL(string url) {
			Console.WriteLine("OpenURL: " + url);
		}
	}
	
	public class Font : Object {
	}
	
	public sealed class Sprite : Object {
		public Rect rect { get; private set; }
		
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) {
			return new Sprite { rect = rect, name = texture.name };
		}
	}
	
	public sealed class Texture2D : Object {
		private byte[] image = new byte[0];
		
		public Texture2D(int width, int height, TextureFormat format, bool mipChain) {
			this.width = width;
			this.height = height;
		}
		
		public int width { get; private set; }
		public int height { get; private set; }
		
		// takes its size from a PNG's header; the pixels are kept as they came
		public bool LoadImage(byte[] data) {
			image = data;
			// Only PNG is read here, and only its size; Unity's LoadImage also decodes JPG and
			// replaces the pixels.
			if (data.Length < 24 || data[1] != 'P' || data[2] != 'N' || data[3] != 'G') return false;
			width = data[16] << 24 | data[17] << 16 | data[18] << 8 | data[19];
			height = data[20] << 24 | data[21] << 16 | data[22] << 8 | data[23];
			return true;
		}
		
		/// <summary>
		/// Hands back the loaded bytes, so EncodeToJPG gives PNG data; Unity encodes the current
		/// pixels.
		/// </summary>
		public byte[] EncodeToPNG() {
			return image;
		}
		
		public byte[] EncodeToJPG() {
			return image;
		}
	}
	
	public static class Resources {
		private static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();
		
		// sprites are PNG files under Assets/Resources; a missing asset is null, as in Unity
		public static T Load<T>(string path) where T : Object {
			string file = Path.Combine(Application.dataPath, "Resources", path + ".png");
			// Only sprites load here, so a Font request gives null; Unity loads any asset type
			// found at the path.
			if (typeof(T) != typeof(Sprite) || !File.Exists(file)) return null;
			if (!loaded.ContainsKey(path)) {
				Texture2D texture = new Texture2D(2, 2, TextureFormat.ARGB32, false);
				texture.name = Path.GetFileName(path);
				texture.LoadImage(File.ReadAllBytes(file));
				loaded[path] = Sprite.Create(texture, new Rect(0f, 0f, texture.width, texture.height), new Vector2(0.5f, 0.5f));
			}
			return (T)loaded[path];
		}
	}
	
	public class AudioClip : Object {
	}
	
	// keeps what it plays and whether it plays; there is no sound
	public sealed class AudioSource : Behaviour {
		public bool playOnAwake = true;
		public float volume = 1f;
		public bool loop;
		public AudioClip clip;
		
		public bool isPlaying { get; private set; }
		
		public void Play() {
			// isPlaying stays true for good, where Unity clears it when a clip that does not loop
			// ends.
			isPlaying = clip != null;
		}
		
		public void PlayDelayed(float delay) {
			Play();
		}
		
		public void PlayOneShot(AudioClip clip, float volumeScale = 1f) {
		}
		
		public void Stop() {
			isPlaying = false;
		}
	}
	
	public static class PlayerPrefs {
		private static Dictionary<string, string> prefs;
		
		private static string file { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); } }
		
		internal static void reload() {
			prefs = null;
		}
		
		private static Dictionary<string, string> load() {
			if (prefs == null) {
				prefs = File.Exists(file) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(file)) : new Dictionary<string, string>();
			}
			return prefs;
		}
		
		public static string GetString(string key, string defaultValue) {
			string value;
			return load().TryGetValue(key, out value) ? value : defaultValue;
		}
		
		public static void SetString(string key, string value) {
			load()[key] = value;
			Directory.CreateDirectory(Application.persistentDataPath);
			// Writes the file on every set, where Unity writes PlayerPrefs on Save or on quit.
			File.WriteAllText(file, JsonSerializer.Serialize(prefs, new JsonSerializerOptions {WriteIndented = true, Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping}));
		}
	}
	
	// a download in the background; a coroutine that yields it goes on when it is done
	public sealed class WWW {
		private readonly System.Threading.Tasks.Task<byte[]> download;
		
		public WWW(string url) {
			HttpClient client = new HttpClient {Timeout = TimeSpan.FromSeconds(10)};
			download = client.GetByteArrayAsync(url);
			download.ContinueWith(task => client.Dispose());
		}
		
		public bool isDone { get { return download.IsCompleted; } }
		
		public string error {
			get { return download.IsCompletedSuccessfully ? null : download.IsFaulted ? download.Exception.GetBaseException().Message : "timed out"; }
		}
		
		public byte[] bytes { get { return error == null ? download.Result : new byte[0]; } }
		
		public string text { get { return Encoding.UTF8.GetString(bytes); } }
		
		public Texture2D texture {
			get {
				Texture2D texture = new Texture2D(2, 2, TextureFormat.ARGB32, false);
				texture.LoadImage(bytes);
				return texture;
			}
		}
	}
	
	public sealed class CanvasRenderer {
		private Color color = Color.white;
		
		public void SetColor(Color color) {
			this.color = color;
		}
	}
	
	public static class Social {
		/// <summary>
		/// Null until set, so calls before Activate throw; Unity starts with a local platform.
		/// </summary>
		public static ISocialPlatform Active;
		
		public static ILocalUser localUser { get { return Active.localUser; } }
		
		public static void ReportScore(long score, string board, Action<bool> callback) {
			Active.ReportScore(score, board, callback);
		}
		
		public static void ReportProgress(string achievementID, double progress, Action<bool> callback) {
			Active.ReportProgress(achievementID, progress, callback);
		}
		
		public static void ShowAchievementsUI() {
			Active.ShowAchievementsUI();
		}
	}
}
