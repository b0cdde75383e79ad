using System;
using System.Reflection;

namespace Quaberio.Platform.System
{
	///<summary>
	///Extensiones de tipo de datos PropertyInfo.
	///</summary>
	public static class PropertyInfoExtension
	{
		/// <summary>
		/// Obtiene atributos T en PropertyInfo.
		/// </summary>
        public static T GetAttribute<T>(this PropertyInfo info) where T : Attribute
		{
			// Inherited attributes are included; the result is null when the attribute is not
			// found.
			return Attribute.GetCustomAttribute(info, typeof(T), true) as T; 
		}

		public static T[] GetAttributes<T>(this PropertyInfo info) where T : Attribute
		{
			// Inherited attributes are also returned here.
			return Attribute.GetCustomAttributes(info, typeof(T), true) as T[];
		}
	}
}
