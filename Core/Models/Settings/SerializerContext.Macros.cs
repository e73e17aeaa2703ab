/*
 * Supplies System.Text.Json metadata and direct JSON writers for the macro settings types: the
 * Modbus and no-protocol macro collections, a single no-protocol macro command and the extra
 * Modbus data. Each Create_ method builds object metadata from three parts: the parameterless
 * constructor, a property initializer that describes every property through getter and setter
 * delegates, and a serialize handler. Public properties on the context cache each JsonTypeInfo in
 * a backing field the first time they are read, going through Options.GetTypeInfo. Serialize
 * handlers call one another and the list and content handlers, so writing a macro collection walks
 * down to its items without looking up a converter for each property. A type's property
 * initializer and its serialize handler name the same properties in the same order, so both must
 * be changed together.
 */
using System;
using System.Buffers;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Core.Models.AppUpdateSystem.DataTypes;
using Core.Models.Settings.DataTypes;
using Core.Models.Settings.FileTypes;

namespace Core.Models.Settings
{
    internal partial class SerializerContext : JsonSerializerContext
    {
        /// <summary>
        /// Builds the metadata for MacrosCommandNoProtocol, unless a custom converter registered in
        /// the options takes over the type. Either way the result is tagged with this context
        /// before it is returned.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "10.0.13.2411")]
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Core.Models.Settings.FileTypes.MacrosCommandNoProtocol> Create_MacrosCommandNoProtocol(global::System.Text.Json.JsonSerializerOptions options)
        {
            // When this call returns true, jsonTypeInfo already holds converter-based metadata,
            // and the whole object description below is skipped. Only the resolver tag is then
            // added.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Core.Models.Settings.FileTypes.MacrosCommandNoProtocol>(options, out JsonTypeInfo<global::Core.Models.Settings.FileTypes.MacrosCommandNoProtocol>? jsonTypeInfo))
            {
                JsonObjectInfoValues<global::Core.Models.Settings.FileTypes.MacrosCommandNoProtocol> jsonObjectInfo = new JsonObjectInfoValues<global::Core.Models.Settings.FileTypes.MacrosCommandNoProtocol>
                {
                    // Deserialization uses the parameterless constructor and then assigns each
                    // property through its setter. The parameterized creator and
                    // constructor-parameter initializer are null, so no JSON value is routed into
                    // a constructor argument.
                    ObjectCreator = () => new global::Core.Models.Settings.FileTypes.MacrosCommandNoProtocol(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => MacrosCommandNoProtocolPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Core.Models.Settings.FileTypes.MacrosCommandNoProtocol).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null),
                    SerializeHandler = MacrosCommandNoProtocolSerializeHandler
                };
                // CreateObjectInfo combines the creator, property initializer and SerializeHandler
                // into one JsonTypeInfo. A null NumberHandling leaves number reading and writing
                // to whatever the options specify.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Core.Models.Settings.FileTypes.MacrosCommandNoProtocol>(options, jsonObjectInfo);
                jsonTypeInfo.NumberHandling = null;
            }
            // Set on both paths, including the custom-converter one, so every type info handed out
            // here reports this context as its resolver.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Describes the two properties of MacrosCommandNoProtocol, Name (string) and Content
        /// (NoProtocolCommandContent), in that order. The array index of each entry matches the
        /// position it takes in MacrosCommandNoProtocolSerializeHandler.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "10.0.13.2411")]
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] MacrosCommandNoProtocolPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The array size must equal the number of properties filled in below, here 2. If a
            // property is added without growing the array, the next assignment throws
            // IndexOutOfRangeException.
            JsonPropertyInfo[] properties = new JsonPropertyInfo[2];
            // The setter passes a JSON null through to Name unchanged, because the null-forgiving
            // operator only silences the compiler warning. The attribute lookup finds the public
            // or non-public instance property whose type is exactly string and which has no index
            // parameters, and it runs only when attributes are requested.
            JsonPropertyInfoValues<string> info0 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Core.Models.Settings.FileTypes.MacrosCommandNoProtocol),
                Converter = null,
                Getter = static obj => ((global::Core.Models.Settings.FileTypes.MacrosCommandNoProtocol)obj).Name,
                Setter = static (obj, value) => ((global::Core.Models.Settings.FileTypes.MacrosCommandNoProtocol)obj).Name = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Name",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Core.Models.Settings.FileTypes.MacrosCommandNoProtocol).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
            };
            // PropertyName "Name" with a null JsonPropertyName means the CLR name is used as the
            // JSON key, unless a naming policy in the options changes it.
            properties[0] = JsonMetadataServices.CreatePropertyInfo<string>(options, info0);
            // Content is described the same way as Name, but its value type is
            // NoProtocolCommandContent. No converter is given, so the options resolve one for that
            // type.
            JsonPropertyInfoValues<global::Core.Models.Settings.FileTypes.NoProtocolCommandContent> info1 = new JsonPropertyInfoValues<global::Core.Models.Settings.FileTypes.NoProtocolCommandContent>
            {
                // Converter = null, IgnoreCondition = null and HasJsonInclude = false mean Content
                // is always written and read as a plain public property, with no per-property
                // override.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Core.Models.Settings.FileTypes.MacrosCommandNoProtocol),
                Converter = null,
                Getter = static obj => ((global::Core.Models.Settings.FileTypes.MacrosCommandNoProtocol)obj).Content,
                Setter = static (obj, value) => ((global::Core.Models.Settings.FileTypes.MacrosCommandNoProtocol)obj).Content = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Content",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Core.Models.Settings.FileTypes.MacrosCommandNoProtocol).GetProperty("Content", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Core.Models.Settings.FileTypes.NoProtocolCommandContent), global::System.Type.EmptyTypes, null),
            };
            // The order of this array sets the metadata order: Name first, Content second.
            properties[1] = JsonMetadataServices.CreatePropertyInfo<global::Core.Models.Settings.FileTypes.NoProtocolCommandContent>(options, info1);
            return properties;
        }

        /// <summary>
        /// Writes a MacrosCommandNoProtocol straight to the Utf8JsonWriter. It skips the property
        /// metadata above and uses the cached property-name values instead.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "10.0.13.2411")]
        private void MacrosCommandNoProtocolSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Core.Models.Settings.FileTypes.MacrosCommandNoProtocol? value)
        {
            // A null command becomes the JSON literal null rather than an empty object, so readers
            // see null and not {}.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            // Produces {"Name": ..., "Content": ...} in that fixed order. A null Name is written
            // through WriteString, so the text depends on how that overload treats a null string.
            writer.WriteStartObject();
            writer.WriteString(PropName_Name, value.Name);
            // Only the key is written here. The value that follows is produced by the Content
            // handler, which itself writes null or an object.
            writer.WritePropertyName(PropName_Content);
            // The content handler is called directly instead of going through JsonSerializer, so
            // Content always uses that handler and never a converter looked up at run time.
            NoProtocolCommandContentSerializeHandler(writer, value.Content);
            writer.WriteEndObject();
        }
        /// <summary>
        /// Returns the cached metadata for MacrosModbus. On the first read it asks
        /// Options.GetTypeInfo and stores the result, and later reads return the stored instance.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "10.0.13.2411")]
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Core.Models.Settings.FileTypes.MacrosModbus> MacrosModbus
        {
            // The ?? check runs on every read, so the options are queried only while the field is
            // still null. The cast fixes the result to the generic JsonTypeInfo that callers
            // expect.
            get => _MacrosModbus ?? (_MacrosModbus = (JsonTypeInfo<global::Core.Models.Settings.FileTypes.MacrosModbus>)Options.GetTypeInfo(typeof(global::Core.Models.Settings.FileTypes.MacrosModbus)));
        }

        /// <summary>
        /// Builds the MacrosModbus metadata. It follows the same pattern as
        /// Create_MacrosCommandNoProtocol, with a single Items property.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "10.0.13.2411")]
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Core.Models.Settings.FileTypes.MacrosModbus> Create_MacrosModbus(global::System.Text.Json.JsonSerializerOptions options)
        {
            // A custom converter for MacrosModbus in the options replaces the object description
            // built below.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Core.Models.Settings.FileTypes.MacrosModbus>(options, out JsonTypeInfo<global::Core.Models.Settings.FileTypes.MacrosModbus>? jsonTypeInfo))
            {
                JsonObjectInfoValues<global::Core.Models.Settings.FileTypes.MacrosModbus> jsonObjectInfo = new JsonObjectInfoValues<global::Core.Models.Settings.FileTypes.MacrosModbus>
                {
                    // The parameterless constructor creates the collection object before Items is
                    // assigned from the JSON.
                    ObjectCreator = () => new global::Core.Models.Settings.FileTypes.MacrosModbus(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => MacrosModbusPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Core.Models.Settings.FileTypes.MacrosModbus).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null),
                    SerializeHandler = MacrosModbusSerializeHandler
                };
                // The NumberHandling of the type is left null, so any number rules come from the
                // options.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Core.Models.Settings.FileTypes.MacrosModbus>(options, jsonObjectInfo);
                jsonTypeInfo.NumberHandling = null;
            }
            // Tags the metadata with this context on both branches.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Describes the single Items property of MacrosModbus: a list of MacrosContent entries
        /// typed with ModbusAdditionalData and MacrosCommandModbus.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "10.0.13.2411")]
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] MacrosModbusPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // One slot only, matching the single property written by MacrosModbusSerializeHandler.
            JsonPropertyInfo[] properties = new JsonPropertyInfo[1];
            // The list type here must match the declared type of Items exactly. The attribute
            // lookup passes that type to GetProperty, and the getter and setter cast to it.
            JsonPropertyInfoValues<global::System.Collections.Generic.List<global::Core.Models.Settings.DataTypes.MacrosContent<global::Core.Models.Settings.FileTypes.ModbusAdditionalData, global::Core.Models.Settings.FileTypes.MacrosCommandModbus>>> info0 = new JsonPropertyInfoValues<global::System.Collections.Generic.List<global::Core.Models.Settings.DataTypes.MacrosContent<global::Core.Models.Settings.FileTypes.ModbusAdditionalData, global::Core.Models.Settings.FileTypes.MacrosCommandModbus>>>
            {
                // A JSON null for Items reaches the setter as null, since value! does not stop it.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Core.Models.Settings.FileTypes.MacrosModbus),
                Converter = null,
                Getter = static obj => ((global::Core.Models.Settings.FileTypes.MacrosModbus)obj).Items,
                Setter = static (obj, value) => ((global::Core.Models.Settings.FileTypes.MacrosModbus)obj).Items = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Items",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Core.Models.Settings.FileTypes.MacrosModbus).GetProperty("Items", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Core.Models.Settings.DataTypes.MacrosContent<global::Core.Models.Settings.FileTypes.ModbusAdditionalData, global::Core.Models.Settings.FileTypes.MacrosCommandModbus>>), global::System.Type.EmptyTypes, null),
            };
            // Registers Items under its CLR name, which becomes the JSON key unless a naming
            // policy changes it.
            properties[0] = JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.List<global::Core.Models.Settings.DataTypes.MacrosContent<global::Core.Models.Settings.FileTypes.ModbusAdditionalData, global::Core.Models.Settings.FileTypes.MacrosCommandModbus>>>(options, info0);
            return properties;
        }

        /// <summary>
        /// Writes a MacrosModbus as {"Items": [...]}, or null for a null instance.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "10.0.13.2411")]
        private void MacrosModbusSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Core.Models.Settings.FileTypes.MacrosModbus? value)
        {
            // A null collection object is written as JSON null and nothing else.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            writer.WriteStartObject();
            // After the key, the list handler writes the array, or its own null handling if Items
            // is null.
            writer.WritePropertyName(PropName_Items);
            // The list handler writes each MacrosContent entry with Modbus additional data and
            // Modbus commands.
            ListMacrosContentModbusAdditionalDataMacrosCommandModbusSerializeHandler(writer, value.Items);
            writer.WriteEndObject();
        }
        /// <summary>
        /// Lazily cached metadata for MacrosNoProtocol. It works the same way as the MacrosModbus
        /// accessor.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "10.0.13.2411")]
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Core.Models.Settings.FileTypes.MacrosNoProtocol> MacrosNoProtocol
        {
            // Options.GetTypeInfo is consulted only while _MacrosNoProtocol is null. After the
            // first read the same instance is returned.
            get => _MacrosNoProtocol ?? (_MacrosNoProtocol = (JsonTypeInfo<global::Core.Models.Settings.FileTypes.MacrosNoProtocol>)Options.GetTypeInfo(typeof(global::Core.Models.Settings.FileTypes.MacrosNoProtocol)));
        }

        /// <summary>
        /// Builds the MacrosNoProtocol metadata, unless a runtime custom converter supplies it.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "10.0.13.2411")]
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Core.Models.Settings.FileTypes.MacrosNoProtocol> Create_MacrosNoProtocol(global::System.Text.Json.JsonSerializerOptions options)
        {
            // On a true result the object description is skipped, and the converter-based metadata
            // is only tagged and returned.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Core.Models.Settings.FileTypes.MacrosNoProtocol>(options, out JsonTypeInfo<global::Core.Models.Settings.FileTypes.MacrosNoProtocol>? jsonTypeInfo))
            {
                JsonObjectInfoValues<global::Core.Models.Settings.FileTypes.MacrosNoProtocol> jsonObjectInfo = new JsonObjectInfoValues<global::Core.Models.Settings.FileTypes.MacrosNoProtocol>
                {
                    // Deserialization creates the object with new() and then sets Items through
                    // its setter.
                    ObjectCreator = () => new global::Core.Models.Settings.FileTypes.MacrosNoProtocol(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => MacrosNoProtocolPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Core.Models.Settings.FileTypes.MacrosNoProtocol).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null),
                    SerializeHandler = MacrosNoProtocolSerializeHandler
                };
                // Combines the creator, the Items initializer and the direct writer into the type
                // info.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Core.Models.Settings.FileTypes.MacrosNoProtocol>(options, jsonObjectInfo);
                jsonTypeInfo.NumberHandling = null;
            }
            // Marks this context as the resolver of the returned metadata on both paths.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Describes MacrosNoProtocol's single Items property. Its entries use object for the
        /// additional-data slot and MacrosCommandNoProtocol for the commands.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "10.0.13.2411")]
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] MacrosNoProtocolPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The size is 1 to match the one property. If it grows, the array and the serialize
            // handler must grow together.
            JsonPropertyInfo[] properties = new JsonPropertyInfo[1];
            // Because the additional-data type argument is object, the options decide how that
            // slot is read and written instead of a fixed class.
            JsonPropertyInfoValues<global::System.Collections.Generic.List<global::Core.Models.Settings.DataTypes.MacrosContent<object, global::Core.Models.Settings.FileTypes.MacrosCommandNoProtocol>>> info0 = new JsonPropertyInfoValues<global::System.Collections.Generic.List<global::Core.Models.Settings.DataTypes.MacrosContent<object, global::Core.Models.Settings.FileTypes.MacrosCommandNoProtocol>>>
            {
                // The getter and setter cast the boxed instance to MacrosNoProtocol and read or
                // assign Items directly.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Core.Models.Settings.FileTypes.MacrosNoProtocol),
                Converter = null,
                Getter = static obj => ((global::Core.Models.Settings.FileTypes.MacrosNoProtocol)obj).Items,
                Setter = static (obj, value) => ((global::Core.Models.Settings.FileTypes.MacrosNoProtocol)obj).Items = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Items",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Core.Models.Settings.FileTypes.MacrosNoProtocol).GetProperty("Items", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Core.Models.Settings.DataTypes.MacrosContent<object, global::Core.Models.Settings.FileTypes.MacrosCommandNoProtocol>>), global::System.Type.EmptyTypes, null),
            };
            // Items is stored as the only entry of the property array.
            properties[0] = JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.List<global::Core.Models.Settings.DataTypes.MacrosContent<object, global::Core.Models.Settings.FileTypes.MacrosCommandNoProtocol>>>(options, info0);
            return properties;
        }

        /// <summary>
        /// Writes {"Items": [...]} for a MacrosNoProtocol, or null for a null instance.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "10.0.13.2411")]
        private void MacrosNoProtocolSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Core.Models.Settings.FileTypes.MacrosNoProtocol? value)
        {
            // A null instance yields the JSON null literal and stops there.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            writer.WriteStartObject();
            // The Items key must come before the array, which the list handler writes next.
            writer.WritePropertyName(PropName_Items);
            // The list handler writes the macro entries. Their commands are
            // MacrosCommandNoProtocol, which goes down to MacrosCommandNoProtocolSerializeHandler.
            ListMacrosContentObjectMacrosCommandNoProtocolSerializeHandler(writer, value.Items);
            writer.WriteEndObject();
        }
        /// <summary>
        /// Lazily cached metadata for ModbusAdditionalData, fetched through Options.GetTypeInfo on
        /// the first read.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "10.0.13.2411")]
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Core.Models.Settings.FileTypes.ModbusAdditionalData> ModbusAdditionalData
        {
            // The field is filled on the first read, and later reads skip the options lookup.
            get => _ModbusAdditionalData ?? (_ModbusAdditionalData = (JsonTypeInfo<global::Core.Models.Settings.FileTypes.ModbusAdditionalData>)Options.GetTypeInfo(typeof(global::Core.Models.Settings.FileTypes.ModbusAdditionalData)));
        }

        /// <summary>
        /// Builds the ModbusAdditionalData metadata with the same converter check, constructor and
        /// resolver tagging as the other Create_ methods.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "10.0.13.2411")]
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Core.Models.Settings.FileTypes.ModbusAdditionalData> Create_ModbusAdditionalData(global::System.Text.Json.JsonSerializerOptions options)
        {
            // A runtime custom converter for ModbusAdditionalData wins over the two-property
            // object description below.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Core.Models.Settings.FileTypes.ModbusAdditionalData>(options, out JsonTypeInfo<global::Core.Models.Settings.FileTypes.ModbusAdditionalData>? jsonTypeInfo))
            {
                JsonObjectInfoValues<global::Core.Models.Settings.FileTypes.ModbusAdditionalData> jsonObjectInfo = new JsonObjectInfoValues<global::Core.Models.Settings.FileTypes.ModbusAdditionalData>
                {
                    // New instances start from the parameterless constructor. Any property missing
                    // from the JSON keeps whatever value that constructor leaves.
                    ObjectCreator = () => new global::Core.Models.Settings.FileTypes.ModbusAdditionalData(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => ModbusAdditionalDataPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Core.Models.Settings.FileTypes.ModbusAdditionalData).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null),
                    SerializeHandler = ModbusAdditionalDataSerializeHandler
                };
                // The type-level NumberHandling is null, so CommonSlaveId is read and written
                // under the number rules of the options.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Core.Models.Settings.FileTypes.ModbusAdditionalData>(options, jsonObjectInfo);
                jsonTypeInfo.NumberHandling = null;
            }
            // Tags the metadata with this context whichever branch produced it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Describes ModbusAdditionalData's two properties, UseCommonSlaveId (bool) and
        /// CommonSlaveId (byte), in the order the serialize handler writes them.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "10.0.13.2411")]
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] ModbusAdditionalDataPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // Two slots, one for each property described below.
            JsonPropertyInfo[] properties = new JsonPropertyInfo[2];
            // For a bool the null-forgiving operator in the setter has no effect. The value is
            // always true or false, read from a JSON true or false token.
            JsonPropertyInfoValues<bool> info0 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Core.Models.Settings.FileTypes.ModbusAdditionalData),
                Converter = null,
                Getter = static obj => ((global::Core.Models.Settings.FileTypes.ModbusAdditionalData)obj).UseCommonSlaveId,
                Setter = static (obj, value) => ((global::Core.Models.Settings.FileTypes.ModbusAdditionalData)obj).UseCommonSlaveId = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "UseCommonSlaveId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Core.Models.Settings.FileTypes.ModbusAdditionalData).GetProperty("UseCommonSlaveId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Type.EmptyTypes, null),
            };
            // UseCommonSlaveId goes into slot 0, the first key in the written object.
            properties[0] = JsonMetadataServices.CreatePropertyInfo<bool>(options, info0);
            // CommonSlaveId is a byte, so a JSON number read into it must fit 0 to 255. A value
            // such as 300 fails conversion instead of wrapping around.
            JsonPropertyInfoValues<byte> info1 = new JsonPropertyInfoValues<byte>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Core.Models.Settings.FileTypes.ModbusAdditionalData),
                Converter = null,
                Getter = static obj => ((global::Core.Models.Settings.FileTypes.ModbusAdditionalData)obj).CommonSlaveId,
                Setter = static (obj, value) => ((global::Core.Models.Settings.FileTypes.ModbusAdditionalData)obj).CommonSlaveId = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CommonSlaveId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Core.Models.Settings.FileTypes.ModbusAdditionalData).GetProperty("CommonSlaveId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(byte), global::System.Type.EmptyTypes, null),
            };
            // CommonSlaveId goes into slot 1, after UseCommonSlaveId.
            properties[1] = JsonMetadataServices.CreatePropertyInfo<byte>(options, info1);
            return properties;
        }

        /// <summary>
        /// Writes ModbusAdditionalData as {"UseCommonSlaveId": bool, "CommonSlaveId": number}, or
        /// null for a null instance.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "10.0.13.2411")]
        private void ModbusAdditionalDataSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Core.Models.Settings.FileTypes.ModbusAdditionalData? value)
        {
            // A null instance is written as JSON null, so neither field appears.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            writer.WriteStartObject();
            // Written as a JSON true or false token under the cached property name.
            writer.WriteBoolean(PropName_UseCommonSlaveId, value.UseCommonSlaveId);
            // The byte is written as a plain JSON number. For example, CommonSlaveId 17 gives
            // "CommonSlaveId":17 and never a quoted string.
            writer.WriteNumber(PropName_CommonSlaveId, value.CommonSlaveId);
            writer.WriteEndObject();
        }
        /// <summary>
        /// Lazily cached metadata for ModbusCommandContent. It is obtained through
        /// Options.GetTypeInfo on the first read, like the other accessors.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "10.0.13.2411")]
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Core.Models.Settings.FileTypes.ModbusCommandContent> ModbusCommandContent
        {
            // The result is cast to JsonTypeInfo of ModbusCommandContent and stored in
            // _ModbusCommandContent, so later reads return the same instance.
            get => _ModbusCommandContent ?? (_ModbusCommandContent = (JsonTypeInfo<global::Core.Models.Settings.FileTypes.ModbusCommandContent>)Options.GetTypeInfo(typeof(global::Core.Models.Settings.FileTypes.ModbusCommandContent)));
        }
    }
}
