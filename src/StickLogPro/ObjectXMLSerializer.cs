namespace StickLogPro
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.IO.IsolatedStorage;
	using System.Linq;
	using System.Runtime.Serialization;
	using System.Runtime.Serialization.Formatters.Binary;
	using System.Text;
	using System.Xml.Serialization;

	/// <summary>
	/// Saves and loads an object as XML through XmlSerializer or as binary through BinaryFormatter.
	/// The target is a plain file path, or a file inside isolated storage when a folder is given.
	/// </summary>
	public class ObjectXMLSerializer
	{
		public ObjectXMLSerializer() { }

		//Public methods
		public virtual object Load(object ObjectToLoad, string XMLFilePathName)
		{
			// Returns the loaded object rather than filling the one passed in. The argument must
			// be non-null: XML loading reads its runtime type to build the serializer.
			ObjectToLoad = LoadFromDocumentFormat(ObjectToLoad, XMLFilePathName, null);
			return ObjectToLoad;
		}

		public virtual object Load
		   (object ObjectToLoad, string XMLFilePathName,
				SerializedFormatType SerializedFormat)
		{

			switch (SerializedFormat)
			{

				case SerializedFormatType.Binary:
					ObjectToLoad = LoadFromBinaryFormat
					   (ObjectToLoad, XMLFilePathName, null);
					break;

				case SerializedFormatType.Document:
				// Any format value other than Binary is read as XML.
				default:
					ObjectToLoad = LoadFromDocumentFormat
					   (ObjectToLoad, XMLFilePathName, null);
					break;
			}

			return ObjectToLoad;
		}


		public virtual object Load
		   (object ObjectToLoad, string XMLFilePathName,
				SerializedFormatType SerializedFormat,
				 IsolatedStorageFile isolatedStorageFolder)
		{

			switch (SerializedFormat)
			{

				case SerializedFormatType.Binary:
					ObjectToLoad = LoadFromBinaryFormat
					   (ObjectToLoad, XMLFilePathName, isolatedStorageFolder);
					break;

				case SerializedFormatType.Document:
				default:
					ObjectToLoad = LoadFromDocumentFormat
					   (ObjectToLoad, XMLFilePathName, isolatedStorageFolder);
					break;
			}
			return ObjectToLoad;
		}

		public virtual object Load
			(object ObjectToLoad, string XMLFilePathName,
				IsolatedStorageFile isolatedStorageFolder)
		{
			ObjectToLoad = LoadFromDocumentFormat
			   (ObjectToLoad, XMLFilePathName, isolatedStorageFolder);
			return ObjectToLoad;
		}

		//Private methods
		private object LoadFromBinaryFormat(object ObjectToLoad,
			string XMLFilePathName, IsolatedStorageFile isolatedStorageFolder)
		{
			FileStream fs = null;

			try
			{
				//Create a new BinaryFormatter object to de-serialize the object.
				BinaryFormatter binaryFormatter = new BinaryFormatter();
				// Without this binder the formatter would create any type named in the file. With
				// it, a type outside the allowed set throws SerializationException before any
				// object is built.
				binaryFormatter.Binder = new KnownTypesBinder();

				//Create a new file stream for reading the serialized object.
				if (isolatedStorageFolder == null)
					fs = new FileStream(XMLFilePathName,
					   System.IO.FileMode.Open);
				else
					fs = new IsolatedStorageFileStream(XMLFilePathName,
					   System.IO.FileMode.Open, isolatedStorageFolder);

				//De-serialize the Object from the file.
				ObjectToLoad = binaryFormatter.Deserialize(fs);
			}
			finally
			{
				//If after all the serialization operations fs is not null,
				//close it.
				if (fs != null) fs.Close();
			}
			return ObjectToLoad;
		}

		private object LoadFromDocumentFormat(object ObjectToLoad,
			string XMLFilePathName, IsolatedStorageFile isolatedStorageFolder)
		{
			TextReader txtReader = null;

			try
			{
				// A null ObjectToLoad throws NullReferenceException here. The result has the same
				// runtime type as the argument.
				Type objectType = ObjectToLoad.GetType();
				XmlSerializer xmlSerializer = new XmlSerializer(objectType);

				//Create a reader for reading the serialized object.
				if (isolatedStorageFolder == null)
					txtReader = new StreamReader(XMLFilePathName, System.Text.Encoding.UTF8);
				else
					txtReader = new StreamReader(new IsolatedStorageFileStream
					(XMLFilePathName, System.IO.FileMode.Open, isolatedStorageFolder));

				// Read entire file contents as string first to modify
				string xmlFileText = txtReader.ReadToEnd();

				// Replace the invalid character entity with the carriage return entity
				string strFixed = xmlFileText.Replace("&#x1;", "&#xD;");

				// convert fixed xml string to a memory stream
				byte[] myByteArray;
				// The fixed text is encoded back to UTF-8 and decoded as UTF-8, so every character
				// comes through unchanged.
				myByteArray = Encoding.UTF8.GetBytes(strFixed);
				MemoryStream ms = new MemoryStream(myByteArray);

				// setup reader to read back memory stream instead of file
				TextReader reader = null;
				reader = new StreamReader(ms, System.Text.Encoding.UTF8);

				//De-serialize the object from the fixed stream.
				ObjectToLoad = xmlSerializer.Deserialize(reader);
			}

			finally
			{
				// Only the file reader holds an open handle. The reader over the memory stream has
				// nothing to release.
				if (txtReader != null) txtReader.Close();
			}
			return ObjectToLoad;
		}

		/// <summary>
		/// Returns true or throws. Every failure inside the save surfaces as an exception, so false
		/// is never returned.
		/// </summary>
		public virtual bool Save(object ObjectToSave, string XMLFilePathName)
		{
			bool result = false;
			result = SaveToDocumentFormat(ObjectToSave, XMLFilePathName, null);
			return result;
		}

		public virtual bool Save(object ObjectToSave, string XMLFilePathName,
			SerializedFormatType SerializedFormat)
		{
			bool result = false;
			switch (SerializedFormat)
			{
				case SerializedFormatType.Binary:
					result = SaveToBinaryFormat(ObjectToSave, XMLFilePathName, null);
					break;
				case SerializedFormatType.Document:
				default:
					result = SaveToDocumentFormat(ObjectToSave, XMLFilePathName, null);
					break;
			}

			return result;
		}

		public virtual bool Save(object ObjectToSave, string XMLFilePathName,
			SerializedFormatType SerializedFormat,
			IsolatedStorageFile isolatedStorageFolder)
		{
			bool result = false;
			switch (SerializedFormat)
			{
				case SerializedFormatType.Binary:
					result = SaveToBinaryFormat
					   (ObjectToSave, XMLFilePathName, isolatedStorageFolder);
					break;
				case SerializedFormatType.Document:
				default:
					result = SaveToDocumentFormat
					   (ObjectToSave, XMLFilePathName, isolatedStorageFolder);
					break;
			}
			return result;
		}

		public virtual bool Save(object ObjectToSave, string XMLFilePathName,
			IsolatedStorageFile isolatedStorageFolder)
		{
			bool result = false;
			result = SaveToDocumentFormat
			   (ObjectToSave, XMLFilePathName, isolatedStorageFolder);
			return result;
		}

		//Private methods
		private bool SaveToDocumentFormat(object ObjectToSave,
			string XMLFilePathName, IsolatedStorageFile isolatedStorageFolder)
		{
			TextWriter txtWriter = null;
			bool result = false;

			try
			{
				Type objectType = ObjectToSave.GetType();
				XmlSerializer xmlSerializer = new XmlSerializer(objectType);

				// Both branches replace an existing file rather than appending. The StreamWriter
				// writes UTF-8, which matches how plain-path files are read back.
				if (isolatedStorageFolder == null)
					txtWriter = new StreamWriter(XMLFilePathName);
				else
					txtWriter = new StreamWriter(new IsolatedStorageFileStream
					(XMLFilePathName, System.IO.FileMode.Create, isolatedStorageFolder));

				//Serialize the object to document format
				xmlSerializer.Serialize(txtWriter, ObjectToSave);
				result = true;
			}
			finally
			{
				if (txtWriter != null) txtWriter.Close();
			}

			return result;
		}

		private bool SaveToBinaryFormat(object ObjectToSave,
			string XMLFilePathName, IsolatedStorageFile isolatedStorageFolder)
		{
			FileStream fs = null;
			bool result = false;

			try
			{
				//Create a new BinaryFormatter object to serialize the object.
				BinaryFormatter binaryFormatter = new BinaryFormatter();
				// FileMode.Create truncates an existing file before anything is written. If
				// Serialize throws, the old contents are already gone.
				if (isolatedStorageFolder == null)
					fs = new FileStream(XMLFilePathName, System.IO.FileMode.Create);
				else
					fs = new IsolatedStorageFileStream(XMLFilePathName,
					   System.IO.FileMode.Create, isolatedStorageFolder);

				//Serialize the object with binary format
				binaryFormatter.Serialize(fs, ObjectToSave);

				result = true;
			}
			finally
			{
				if (fs != null) fs.Close();
			}
			return result;
		}
	}
	/// <summary>
	/// Lets a BinaryFormatter build only what the program writes: its own types, plain values,
	/// enums, and arrays and lists of these. Any other type named in a file stops the load.
	/// </summary>
	public class KnownTypesBinder : SerializationBinder
	{
		public override Type BindToType(string assemblyName, string typeName)
		{
			// The name must resolve with the assembly name the file recorded. If the type cannot
			// be found, it is rejected like a disallowed one.
			Type type = Type.GetType(typeName + ", " + assemblyName);
			if (type == null || !Known(type)) throw new SerializationException("Type not allowed: " + typeName);
			return type;
		}

		private static bool Known(Type type)
		{
			// Arrays are checked through their element type, so nested and jagged arrays follow
			// the same rule.
			if (type.IsArray) return Known(type.GetElementType());
			// List<T> is the only generic type allowed, and every type argument must pass as well.
			// A Dictionary or a Nullable<T> is rejected.
			if (type.IsGenericType) return type.GetGenericTypeDefinition() == typeof(List<>) && type.GetGenericArguments().All(Known);
			// Every type declared in this program's own assembly passes, whatever it contains.
			return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(DateTime) || type == typeof(decimal)
				|| type.Assembly == typeof(KnownTypesBinder).Assembly;
		}
	}
}
