using System;

namespace com.priravik.rate.smartpost.dao.@file
{
	using DataAccessHelper = com.priravik.rate.ground.dao.DataAccessHelper;
	using Text = com.priravik.rate.util.Text;

	/// <summary>
	/// Base of the SmartPost flat-file data access classes. A subclass describes its table in the
	/// parallel arrays (column name, entity property, type code, default) and names the entity
	/// class; the rows are then read and written through the entity's setX/getX methods.
	/// A table lives as "&lt;path&gt;.txt" ('~'-separated, first line the column names) and as
	/// "&lt;path&gt;.bin" (the row list written with an ObjectOutputStream).
	/// </summary>
	public class FileDataAccessBase
	{
		public const int FIELD_TYPE_SHORT = 0;
		public const int FIELD_TYPE_INT = 1;
		public const int FIELD_TYPE_LONG = 2;
		public const int FIELD_TYPE_DOUBLE = 3;
		public const int FIELD_TYPE_STRING = 4;
		public const int FIELD_TYPE_BOOLEAN = 5;
		/// <summary> int[] held in one column as ','-separated numbers (HubConfig.hubIds).</summary>
		public const int FIELD_TYPE_INT_ARRAY = 6;
		/// <summary> char held in one column as its single character (BaseRate.unitOfMeasure).</summary>
		public const int FIELD_TYPE_CHAR = 7;

		public const char FIELD_SEPARATOR = '~';
		public const System.String TEXT_EXTENSION = ".txt";
		public const System.String BINARY_EXTENSION = ".bin";

		public DataAccessHelper dah;
		public int defined_field_count;
		public System.String[] sql_field_names;
		public System.String[] java_field_names;
		public sbyte[] field_types;
		public System.String[] field_defaults;
		public java.lang.Class entity_class;

		private System.Type entity_type;
		private System.Reflection.MethodInfo[] set_methods;
		private System.Reflection.MethodInfo[] get_methods;

		public FileDataAccessBase(DataAccessHelper dah)
		{
			this.dah = dah;
		}

		private System.Type getEntityType()
		{
			if (entity_type == null)
				entity_type = typeof(FileDataAccessBase).Assembly.GetType(entity_class.getName(), true);
			return entity_type;
		}

		private System.Reflection.MethodInfo findMethod(System.String name, int parameterCount)
		{
			System.Reflection.MethodInfo[] methods = getEntityType().GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);
			for (int i = 0; i < methods.Length; i++)
			{
				if (methods[i].Name.Equals(name) && methods[i].GetParameters().Length == parameterCount)
					return methods[i];
			}
			throw new java.lang.RuntimeException(entity_class.getName() + " has no method " + name);
		}

		/// <summary> Finds set&lt;Field&gt;(value) of the entity class for every java_field_names entry.</summary>
		public virtual void findSetMethods()
		{
			set_methods = new System.Reflection.MethodInfo[defined_field_count];
			for (int i = 0; i < defined_field_count; i++)
				set_methods[i] = findMethod("set" + Text.camelize(java_field_names[i], true), 1);
		}

		/// <summary> Finds get&lt;Field&gt;() of the entity class for every java_field_names entry.</summary>
		public virtual void findGetMethods()
		{
			get_methods = new System.Reflection.MethodInfo[defined_field_count];
			for (int i = 0; i < defined_field_count; i++)
				get_methods[i] = findMethod("get" + Text.camelize(java_field_names[i], true), 0);
		}

		/// <summary>
		/// Loads the table at path. The binary copy is read when it is at least as new as the text
		/// file; otherwise the text is imported and the binary copy rewritten. With neither file the
		/// list is empty.
		/// </summary>
		/// <exception cref="java.io.IOException">the files cannot be read</exception>
		public virtual java.util.ArrayList load(System.String path)
		{
			java.io.File textFile = new java.io.File(path + TEXT_EXTENSION);
			java.io.File binaryFile = new java.io.File(path + BINARY_EXTENSION);
			if (!binaryFile.exists() || binaryFile.lastModified() < textFile.lastModified())
			{
				java.util.ArrayList list = importText(path);
				if (textFile.exists())
				{
					try
					{
						save(list, path);
					}
					catch (java.io.IOException)
					{
						// The binary copy is optional; the rows from the text file are still returned.
					}
				}
				return list;
			}
			java.io.ObjectInputStream input = new java.io.ObjectInputStream(new java.io.FileInputStream(binaryFile));
			try
			{
				return (java.util.ArrayList) input.readObject();
			}
			finally
			{
				input.close();
			}
		}

		/// <summary>
		/// Reads "path.txt": the first line names the columns, each further line is one row. Values
		/// are found by column name, so the column order is free; a missing column or empty value
		/// takes the field default. A missing file gives an empty list.
		/// </summary>
		/// <exception cref="java.io.IOException">the file cannot be read</exception>
		public virtual java.util.ArrayList importText(System.String path)
		{
			java.util.ArrayList list = new java.util.ArrayList();
			java.io.File textFile = new java.io.File(path + TEXT_EXTENSION);
			if (!textFile.exists())
				return list;
			java.io.BufferedReader reader = new java.io.BufferedReader(new java.io.FileReader(textFile));
			try
			{
				System.String line = reader.readLine();
				if (line == null)
					return list;
				System.String[] header = Text.split(line, FIELD_SEPARATOR);
				int[] columns = new int[defined_field_count];
				for (int i = 0; i < defined_field_count; i++)
					columns[i] = Text.findInArray(header, sql_field_names[i]);
				while ((line = reader.readLine()) != null)
				{
					if (line.Trim().Length == 0)
						continue;
					System.String[] values = Text.split(line, FIELD_SEPARATOR);
					System.Object entity = System.Activator.CreateInstance(getEntityType());
					for (int i = 0; i < defined_field_count; i++)
					{
						System.String value = (columns[i] >= 0 && columns[i] < values.Length) ? values[columns[i]] : "";
						if (value.Trim().Length == 0)
							value = field_defaults[i];
						set_methods[i].Invoke(entity, new System.Object[] { parseValue(field_types[i], value.Trim()) });
					}
					list.add(entity);
				}
			}
			finally
			{
				reader.close();
			}
			return list;
		}

		/// <summary> Writes the rows to "path.bin" with an ObjectOutputStream, as load reads them.</summary>
		/// <exception cref="java.io.IOException">the file cannot be written</exception>
		public virtual void save(java.util.ArrayList list, System.String path)
		{
			java.io.ObjectOutputStream output = new java.io.ObjectOutputStream(new java.io.FileOutputStream(path + BINARY_EXTENSION));
			try
			{
				output.writeObject(list);
			}
			finally
			{
				output.close();
			}
		}

		/// <summary> Writes the rows to "path.txt" in the form importText reads: header line, then one row a line.</summary>
		/// <exception cref="java.io.IOException">the file cannot be written</exception>
		public virtual void exportText(java.util.ArrayList list, System.String path)
		{
			java.io.PrintStream output = new java.io.PrintStream(new java.io.FileOutputStream(path + TEXT_EXTENSION));
			try
			{
				output.println(Text.join(sql_field_names, FIELD_SEPARATOR));
				System.String[] values = new System.String[defined_field_count];
				for (int row = 0; row < list.size(); row++)
				{
					System.Object entity = list.get(row);
					for (int i = 0; i < defined_field_count; i++)
						values[i] = formatValue(field_types[i], get_methods[i].Invoke(entity, null));
					output.println(Text.join(values, FIELD_SEPARATOR));
				}
			}
			finally
			{
				output.close();
			}
		}

		private static System.Object parseValue(int fieldType, System.String value)
		{
			switch (fieldType)
			{
				case FIELD_TYPE_SHORT:
					return Text.parseShort(value);
				case FIELD_TYPE_INT:
					return Text.parseInt(value);
				case FIELD_TYPE_LONG:
					return Text.parseLong(value);
				case FIELD_TYPE_DOUBLE:
					return Text.parseDouble(value);
				case FIELD_TYPE_BOOLEAN:
					return Text.parseBoolean(value);
				case FIELD_TYPE_INT_ARRAY:
				{
					System.String[] parts = Text.split(value, ',', true);
					int[] numbers = new int[parts.Length];
					for (int i = 0; i < parts.Length; i++)
						numbers[i] = Text.parseInt(parts[i]);
					return numbers;
				}
				case FIELD_TYPE_CHAR:
					return Text.getFirstChar(value);
				default:
					return value;
			}
		}

		private static System.String formatValue(int fieldType, System.Object value)
		{
			if (value == null)
				return "";
			switch (fieldType)
			{
				case FIELD_TYPE_DOUBLE:
					return Text.valueOf((double) value);
				case FIELD_TYPE_BOOLEAN:
					return ((bool) value) ? "Y" : "N";
				case FIELD_TYPE_INT_ARRAY:
				{
					int[] numbers = (int[]) value;
					System.String[] parts = new System.String[numbers.Length];
					for (int i = 0; i < numbers.Length; i++)
						parts[i] = Text.valueOf(numbers[i]);
					return Text.join(parts, ',');
				}
				case FIELD_TYPE_CHAR:
					return ((char) value == '\0') ? "" : value.ToString();
				default:
					return System.Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
			}
		}
	}
}
