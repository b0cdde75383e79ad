/*
 * Reflection helpers that also read the class named by a type's MetadataTypeAttribute. Attribute
 * lookups include inherited attributes. The metadata class is consulted only when the type itself
 * lacks the attribute. CreateInstance builds an object from a type name through its public
 * parameterless constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Reflection;

namespace Quaberio.Platform.System
{
	public static partial class TypeExtension
	{
		/// <summary>
		/// Obtiene atributos T en Type.
		/// </summary>
		public static T GetAttribute<T>(this Type type) where T : Attribute
		{
			return Attribute.GetCustomAttribute(type, typeof(T), true) as T;
		}

		/// <summary>
		/// Obtiene las propiedades.
		/// </summary>
		public static List<PropertyInfo> GetPropertiesWithMetadata(this Type type)
		{
            // Properties from the metadata class are appended after the type's own, and same-named
            // ones are not merged.
            var properties = new List<PropertyInfo>(type.GetProperties());
			var metadata = GetAttribute<MetadataTypeAttribute>(type); 
			if (metadata != null) 
				properties.AddRange(metadata.MetadataClassType.GetProperties());

            return properties;
		}

		public static T GetAttributeWithMetadataType<T>(this Type type) where T:Attribute
		{
			var metadata = GetAttribute<MetadataTypeAttribute>(type);
			var attribute = GetAttribute<T>(type); 

			if (attribute == null && metadata != null)
				attribute = GetAttribute<T>(metadata.MetadataClassType);

			return attribute; 
		}

		/// <summary>
		/// Crea una instancia por nombre de una clase
		/// </summary>
		public static object CreateInstance(string fullClassName)
		{
			// Any failure, such as a name that Type.GetType cannot resolve, becomes a plain
			// Exception that carries the class name.
			try
			{
				return Activator.CreateInstance(Type.GetType(fullClassName));
			}
			catch
			{
				throw new Exception(string.Format("EJECUCION_DE_COMANDOS_NO_ES_UNA_INSTANCIA_VALIDA {0}", fullClassName));
			}
		}
	}
}
