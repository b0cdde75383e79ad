using System;
using System.Xml.Serialization;
using System.IO;
using System.Text;

namespace Quaberio.Platform.Xml
{
	///<summary>
	///Implementa métodos genéricos para serialización de objetos
	///</summary>
	public class Serializer
	{
		#region Constructor
		/// <summary>
		/// Constructor de la clase Serializer.
		/// </summary>
		public Serializer()
		{
		}
		#endregion Constructor

		#region " Serialize & Deserialize Convensionales"

		/// <summary>
		/// DEPRECATED: Utilizar Serialize<T>(obj, encoding)
		/// </summary>
		[Obsolete("Utilizar Serialize<T>(obj, encoding)")]
		public static string Serialize(object obj, Type typeObject)
		{
			// AxXmlStringWriter reports UTF-8, so the XML declaration says utf-8 rather than the
			// default UTF-16 of StringWriter.
			StringWriter strWriter = new AxXmlStringWriter();

			try
			{
				XmlSerializer serializer = new XmlSerializer(typeObject);
				serializer.Serialize(strWriter, obj);
				return strWriter.ToString();
			}
			finally
			{
				strWriter?.Dispose();
			}
		}

		/// <summary>
		/// DEPRECATED: Utilizar Deserialize<T>(xml, encoding)
		/// </summary>
		[Obsolete("Utilizar Deserialize<T>(xml, encoding)")]
		public static object Deserialize(string xml, Type typeObject)
		{
			// The bytes are always UTF-8 here, whatever encoding the XML declaration names.
			MemoryStream memStream = new MemoryStream(Encoding.UTF8.GetBytes(xml));
			try
			{
				XmlSerializer serializer = new XmlSerializer(typeObject);
				return serializer.Deserialize(memStream);
			}
			finally
			{
				memStream?.Dispose();
			}
		}
		#endregion

		#region " Serialize & Deserialize Genérica "

		/// <summary>
		/// Serializa el objeto en string teniendo en cuenta el encoding solicitado.
		/// </summary>
		public static string Serialize<T>(T obj, Encoding encoding) where T : class
		{
			// Only Encoding.UTF8 switches to the UTF-8 writer; any other encoding gives a plain
			// StringWriter, whose declaration says utf-16.
			using (var stringWriter = encoding == Encoding.UTF8 ? (StringWriter)new AxXmlStringWriter() : new StringWriter())
			{
				var serializer = new global::System.Xml.Serialization.XmlSerializer(typeof(T));
				serializer.Serialize(stringWriter, obj);
				return stringWriter.ToString();
			}
		}

		/// <summary>
		/// Deserializa el string en objeto genérico T
		/// </summary>
		public static T Deserialize<T>(string xml, Encoding encoding) where T : class
		{
			MemoryStream memStream = null;

			try
			{
				// The string is encoded with the caller's encoding, which should match the
				// declaration inside the XML.
				memStream = new MemoryStream(encoding.GetBytes(xml));
				XmlSerializer serializer = new XmlSerializer(typeof(T));
				return serializer.Deserialize(memStream) as T;
			}
			finally
			{
				memStream?.Dispose();
			}
		}
		#endregion
	}	

	/// <summary>
	/// A StringWriter that reports UTF-8 so XmlSerializer writes encoding="utf-8" in the
	/// declaration.
	/// </summary>
	public class AxXmlStringWriter : StringWriter
	{
		public AxXmlStringWriter() : base() { }

		public override Encoding Encoding
		{
			get{ return Encoding.UTF8; }
		}
	}
}
