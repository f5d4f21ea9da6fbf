/*
 * SetString stores nonce, tag and ciphertext in that order as Base64, under a hex SHA-256 of the
 * secret plus the name; GetString splits the same layout, and the int methods go through these
 * strings.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

// PlayerPrefs with hashed keys and encrypted values (AES-GCM, bound to their key): a missing, changed or
// moved value reads back as the default.
public static class SecurityPlayerPrefs {
	/// <summary>
	/// The AES key and every stored name derive from this, so changing it turns all saved values
	/// into defaults.
	/// </summary>
	private const string SECRET = "Triple Slots x2|com.fenvonix.triplex2";
	private const int NONCE_SIZE = 12;
	private const int TAG_SIZE = 16;
	
	private static readonly byte[] key = SHA256.HashData(Encoding.UTF8.GetBytes(SECRET));
	
	public static string GetString(string name, string defaultValue) {
		try {
			byte[] data = Convert.FromBase64String(PlayerPrefs.GetString(hashKey(name), string.Empty));
			// Fewer than 12 + 16 = 28 bytes cannot hold a nonce and a tag.
			if(data.Length < NONCE_SIZE + TAG_SIZE) return defaultValue;
			
			byte[] value = new byte[data.Length - NONCE_SIZE - TAG_SIZE];
			using(AesGcm aes = new AesGcm(key, TAG_SIZE)) {
				// The name is associated data: altered bytes, or a value copied under another
				// name, fail the tag check and throw CryptographicException.
				aes.Decrypt(data.AsSpan(0, NONCE_SIZE), data.AsSpan(NONCE_SIZE + TAG_SIZE), data.AsSpan(NONCE_SIZE, TAG_SIZE), value, Encoding.UTF8.GetBytes(name));
			}
			return Encoding.UTF8.GetString(value);
		} catch(FormatException) {
			return defaultValue;
		} catch(CryptographicException) {
			return defaultValue;
		}
	}
	
	public static void SetString(string name, string value) {
		byte[] plain = Encoding.UTF8.GetBytes(value);
		byte[] data = new byte[NONCE_SIZE + TAG_SIZE + plain.Length];
		// A new random nonce on each write, so equal values save as different text.
		RandomNumberGenerator.Fill(data.AsSpan(0, NONCE_SIZE));
		using(AesGcm aes = new AesGcm(key, TAG_SIZE)) {
			aes.Encrypt(data.AsSpan(0, NONCE_SIZE), plain, data.AsSpan(NONCE_SIZE + TAG_SIZE), data.AsSpan(NONCE_SIZE, TAG_SIZE), Encoding.UTF8.GetBytes(name));
		}
		PlayerPrefs.SetString(hashKey(name), Convert.ToBase64String(data));
	}
	
	public static int GetInt(string name, int defaultValue) {
		int value;
		return int.TryParse(GetString(name, string.Empty), out value) ? value : defaultValue;
	}
	
	public static void SetInt(string name, int value) {
		SetString(name, value.ToString());
	}
	
	private static string hashKey(string name) {
		return Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(SECRET + name)));
	}
}
