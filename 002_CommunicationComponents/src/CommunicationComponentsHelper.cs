using System;
using System.IO;
using System.Globalization;
using System.IO.Compression;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Xml.Serialization;
using System.Xml;


namespace CommunicationComponents {
	public class CommunicationComponentsHelper {
		public const string GET_ERROR_TITLE = "Error";

		#region Serialize/Deserialize
		public static string Serialize(string fileName) {
			string serializedFile = string.Empty;
			using(System.IO.FileStream stream = new FileStream(fileName, FileMode.Open)) {
				byte[] buffer = new byte[stream.Length];
				stream.Read(buffer, 0, (int)stream.Length);
				serializedFile = Convert.ToBase64String(buffer);
			}
            return serializedFile;
		}

		public static void DeSerialize(string fileName, string serializedFile) {
			using(FileStream stream = File.Create(fileName)) {
				byte[] buffer = Convert.FromBase64String(serializedFile);
				stream.Write(buffer, 0, buffer.Length);
			}
		}
		#endregion

		#region Query string RandomizerCore Widget	
		/// <summary>
		/// Generate some random numbers for CoreAPI invocations
		/// </summary>
		/// <returns></returns>
		public static string QueryStringRandomizer() {
			string plainText;
			try {
				Random random = new Random(DateTime.Now.Millisecond);
				plainText = string.Format(CommunicationComponentsStringsDictionary.P0101_RandomNumber, random.Next( 1, int.MaxValue).ToString());
			} catch {
				plainText = CommunicationComponentsStringsDictionary.P0101_RandomNumberException;
			}
            return plainText;
		}
		#endregion

		#region get Culture Information for setting Culture Info on the Page (Core API)
		public static CultureInfo GetCurrentCultureUI() {
            return CommunicationComponents.Properties.Resources.Culture ?? Thread.CurrentThread.CurrentUICulture;
		}

		/// <summary>
		/// Appends the Current Page Culture in use to the querystring, useful in Ad scripts
		/// </summary>
		/// <returns>Querystring Param Name and Value</returns>
		public static string GetCultureInfoQueryString() {
			return CommunicationComponentsStringsDictionary.P0102_CultureUi + GetCurrentCultureUI().ToString();
		}
		#endregion

		#region wcf & base64 functionality
		/// <summary>
		/// Checks if the given string is a Valid Base64 encoded string.
		/// </summary>
		/// <param name="str">string to check</param>
		/// <returns>bool true - if valid; false if not</returns>
		public static bool IsBase64String(string str) {
			bool flag;
			try {
				new MemoryStream(Convert.FromBase64String(str));
				flag = true;
			} catch {
				flag = false;
			}
			return flag;
		}

		/// <summary>
		/// Encodes the given string into a Base64 encoded string.  If an error occurs it retuns a NULL object.
		/// </summary>
		/// <param name="data">string to Encode</param>
		/// <returns>Encoded string, null if error</returns>
		public static string base64Encode(string data) {
			string encodedData;
			try {
				byte[] encData_byte = new byte[data.Length];
				encData_byte = System.Text.Encoding.UTF8.GetBytes(data);
				encodedData = Convert.ToBase64String(encData_byte);
			} catch{
				encodedData = null;
			}
			return encodedData;
		}

		/// <summary>
		/// Decodes a base64 encoded string back to the source string.  If an error occurs it retuns a NULL object.
		/// </summary>
		/// <param name="data">Base64 Encoded string</param>
		/// <returns>Same string as it was before the Encoding. null if error</returns>
		public static string base64Decode(string data) {
			string decodedData;
			try {
				System.Text.UTF8Encoding encoder = new System.Text.UTF8Encoding();
				System.Text.Decoder utf8Decode = encoder.GetDecoder();
				byte[] todecode_byte = Convert.FromBase64String(data);
				int charCount = utf8Decode.GetCharCount(todecode_byte, 0, todecode_byte.Length);
				char[] decoded_char = new char[charCount];
				utf8Decode.GetChars(todecode_byte, 0, todecode_byte.Length, decoded_char, 0);
				decodedData = new String(decoded_char);
			} catch{
				decodedData = null;
			}
			return decodedData;
		}
		#endregion

		#region Gzip Compression/Decompression

		public static string CompressFile(string fileName) {
			string serializedFile;
			using(System.IO.FileStream stream = new FileStream(fileName, FileMode.Open)) {
				byte[] buffer = new byte[stream.Length];
				stream.Read(buffer, 0, (int)stream.Length);
				serializedFile = Compress(buffer);
			}
            return serializedFile;
		}

		/// <summary>
		/// Compresses the supplied byte array
		/// </summary>
		/// <param name="buffer">byte array to be compressed</param>
		/// <returns>base64 encoded string of the byte array compressed</returns>
		public static string Compress(byte[] buffer) {
			MemoryStream ms = new MemoryStream();
			using(GZipStream zip = new GZipStream(ms, CompressionMode.Compress, true)) {
				zip.Write(buffer, 0, buffer.Length);
			}
			ms.Position = 0;
			byte[] compressed = new byte[ms.Length];
			ms.Read(compressed, 0, compressed.Length);
			return Convert.ToBase64String(compressed);
		}

		/// <summary>
		/// Compresses a text string to base64 string, using gzip compression
		/// </summary>
		/// <param name="text">text to be compressed</param>
		/// <returns>base64 string of the compressed output</returns>
		public static string Compress(string text) {
			byte[] buffer = System.Text.Encoding.UTF8.GetBytes(text);
            return Compress(buffer);
		}

		/// <summary>
		/// Decompresses the base64 string output to text
		/// </summary>
		/// <param name="compressedText">base64 string that is compressed</param>
		/// <returns>uncompressed text string</returns>
		public static string Decompress(string compressedText) {
			byte[] gzBuffer = Convert.FromBase64String(compressedText);
			return System.Text.Encoding.UTF8.GetString(Decompress(gzBuffer));
		}

		/// <summary>
		/// Decompresses the supplied byte array
		/// </summary>
		/// <param name="gzBuffer">byte array to be decompressed</param>
		/// <returns>decompressed byte array</returns>
		public static byte[] Decompress(byte[] gzBuffer) {
			using(MemoryStream ms = new MemoryStream()) {
				ms.Write(gzBuffer, 0, gzBuffer.Length);
				List<byte> byteList = new List<byte>();
				byte[] buffer = new byte[256];
				int read = 0;
				int total = 0;
				ms.Position = 0;
				using(GZipStream zip = new GZipStream(ms, CompressionMode.Decompress)) {
					while(true) {
						read = zip.Read(buffer, 0, 128);
						if(read <= 0) break;
						for(int ix = 0; ix < read; ix++) {
							byteList.Add(buffer[ix]);
						}
						total += read;
					}
				}
				return byteList.ToArray();
			}
		}

		/// <summary>
		/// Decompresses the supplied base64 encoded byte array
		/// </summary>
		/// <param name="targetFileName">decompressed file will be written out as this name</param>
		/// <param name="serializedFile">base64 encoded byte array that needs to be decompressed</param>
		public static void Decompress(string targetFileName, string serializedFile) {
			using(FileStream stream = File.Create(targetFileName)) {
				byte[] buffer = Decompress(Convert.FromBase64String(serializedFile));
				stream.Write(buffer, 0, buffer.Length);
			}
		}

		/// <summary>
		/// Decompresses the supplied byte array
		/// </summary>
		/// <param name="targetFileName">decompressed file will be written out as this name</param>
		/// <param name="gzBuffer">compressed byte array that needs to be decompressed</param>
		public static void Decompress(string targetFileName, byte[] gzBuffer) {
			using(FileStream stream = File.Create(targetFileName)) {
				byte[] buffer = Decompress(gzBuffer);
				stream.Write(buffer, 0, buffer.Length);
			}
		}

		public static byte[] DecompressFile(string sourceFileName) {
			byte[] buffer;
			using(FileStream stream = new FileStream(sourceFileName, FileMode.Open)) {
				byte[] zipBuffer = new byte[stream.Length];
				stream.Read(zipBuffer, 0, (int)stream.Length);
				buffer = Decompress(zipBuffer);
			}
            return buffer;
		}
		#endregion

		#region Serialize/Deserialize Object
		/// <summary>
		/// Serializes the specified Object, e.g TableSchema
		/// </summary>
		/// <typeparam name="T">e.g. TableSchema</typeparam>
		/// <param name="obj">e.g. TableSchema Object</param>
		/// <returns></returns>
		public static string SerializeObject<T>(T obj) {
			try {
				string serializedString = null;
				MemoryStream memoryStream = new MemoryStream();
				XmlSerializer xs = new XmlSerializer(typeof(T));
				XmlTextWriter xmlTextWriter = new XmlTextWriter(memoryStream, Encoding.UTF8);
				xs.Serialize(xmlTextWriter, obj);
				memoryStream = (MemoryStream)xmlTextWriter.BaseStream;
				serializedString = UTF8ByteArrayToString(memoryStream.ToArray());
				return serializedString;
			} catch {
				return string.Empty;
			}
		}

		/// <summary>
		/// Deserializes the specified XML into type current T.
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="xml"></param>
		/// <returns></returns>
		public static T DeserializeObject<T>(string xml) {
			XmlSerializer xs = new XmlSerializer(typeof(T));
			MemoryStream memoryStream = new MemoryStream(StringToUTF8ByteArray(xml));
			return (T)xs.Deserialize(memoryStream);
		}

		/// <summary>
		/// Converts byte array to UTF8 string
		/// </summary>
		/// <param name="characters"></param>
		/// <returns></returns>
		private static string UTF8ByteArrayToString(byte[] characters) {
			UTF8Encoding encoding = new UTF8Encoding();
			string text = encoding.GetString(characters);
			return text;
		}

		/// <summary>
		/// Converts string to UTF8 Byte Array
		/// </summary>
		/// <param name="text"></param>
		/// <returns></returns>
		private static byte[] StringToUTF8ByteArray(string text) {
			UTF8Encoding encoding = new UTF8Encoding();
			byte[] characters = encoding.GetBytes(text);
			return characters;
		}
		
		public static string StringArrayToDelimitedString(string[] inArr, string delimiter) {
			if(inArr != null) {
				return String.Join(delimiter, inArr);
			} else {
				return null;
			}
		}

		public static string[] DelimitedStringToStringArray(string inStr, string delimiter) {
			if(inStr != null) {
				return inStr.Split(new string[] { delimiter }, StringSplitOptions.None);
			} else {
				return null;
			}
		}
		#endregion
	}
}
