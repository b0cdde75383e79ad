/*
 * Wraps Newtonsoft.Json with defaults that leave null-valued members out of the output. Serialize
 * and Deserialize build a fresh default settings object whenever the caller passes none.
 * Deserialize returns default(T) for null or empty text unless it is given AxJsonSettings with
 * that check turned off. The two Javascript presets write camel-case property names and enums as
 * camel-case strings, and differ only in whether nulls are written. Clone copies an object through
 * a JSON round trip.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Newtonsoft.Json.Converters;

namespace Quaberio.Platform
{		
	public static class AxJson
	{
		public static string Serialize(object obj, JsonSerializerSettings settings = null)
		{
			return JsonConvert.SerializeObject(obj, settings ?? DEF_SER_SETTING);
		}

		public static T Deserialize<T>(string str, JsonSerializerSettings settings = null, AxJsonSettings axJsonSettings = null )
		{
			// A null AxJsonSettings means the empty-input check is on.
			axJsonSettings = axJsonSettings ?? DEF_DESER_SETTING;

			if (axJsonSettings.CheckInputParamIsNull)
			{
				if (string.IsNullOrEmpty(str))
					return default(T);
			}

			return JsonConvert.DeserializeObject<T>(str, settings ?? DEF_SER_SETTING);
		}

		public static JsonSerializerSettings JavascriptSettings
		{
			get
			{
				return new JsonSerializerSettings
				{
					NullValueHandling = NullValueHandling.Ignore,
					ContractResolver = new CamelCasePropertyNamesContractResolver(),
					Converters = new List<JsonConverter> { new StringEnumConverter { CamelCaseText = true } }					
				};
			}
		}

		public static JsonSerializerSettings JavascriptSettingsWithNULL
		{
			get
			{
				return new JsonSerializerSettings
				{
					NullValueHandling = NullValueHandling.Include,
					ContractResolver = new CamelCasePropertyNamesContractResolver(),
					Converters = new List<JsonConverter> { new StringEnumConverter { CamelCaseText = true } }
				};				
			}
		}

		/// <summary>
		/// Every get builds a new instance, so a caller that changes one cannot alter later
		/// defaults.
		/// </summary>
		static JsonSerializerSettings DEF_SER_SETTING
		{ 
			get
			{
				return new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore };
			}
		}

		static AxJsonSettings DEF_DESER_SETTING
		{
			get
			{
				return new AxJsonSettings { CheckInputParamIsNull = true };
			}
		}

        public static T Clone<T>(this T source)
        {
            // Don't serialize a null object, simply return the default for that object
            if (ReferenceEquals(source, null)) return default(T);

            // initialize inner objects individually
            // for example in default constructor some list property initialized with some values,
            // but in 'source' these items are cleaned -
            // without ObjectCreationHandling.Replace default constructor values will be added to result

            var deserializeSettings = new JsonSerializerSettings { ObjectCreationHandling = ObjectCreationHandling.Replace };

            // Uses Newtonsoft's own serializer defaults, not DEF_SER_SETTING, so the copy holds
            // only the members Newtonsoft writes by default.
            return JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(source), deserializeSettings);
        }
	}
}
