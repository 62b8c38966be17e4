/*
 * Serializes a command as the JSON array [header, body] with Json.NET, using a contract resolver
 * that reads each object's fields and ignores its properties.
 */
namespace PlayControlLite {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;

    using Newtonsoft.Json;
    using Newtonsoft.Json.Serialization;

    class SonosApiProcessor
    {
        private static JsonSerializerSettings settings = new JsonSerializerSettings { ContractResolver = new FieldResolver() };

        /// <summary>
        /// The JSON array [header, body]. Each object is written from its own fields, private ones
        /// included, named as declared, for example [{"nameSpace":"playback:1","command":"play",...},{}].
        /// </summary>
        public static string genJsonCommand(CommandHeader header, CommandBody body)
        {
            return JsonConvert.SerializeObject(new object[] { header, body }, settings);
        }

        private class FieldResolver : DefaultContractResolver
        {
            protected override List<MemberInfo> GetSerializableMembers(Type objectType)
            {
                // Only instance fields are taken, so static fields and all properties are left out
                // of the JSON.
                return objectType.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Cast<MemberInfo>().ToList();
            }

            protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
            {
                JsonProperty property = base.CreateProperty(member, memberSerialization);
                // Json.NET marks private fields unreadable by default and skips them when writing.
                // Forcing Readable keeps every field.
                property.Readable = true;
                return property;
            }
        }
    }
}
