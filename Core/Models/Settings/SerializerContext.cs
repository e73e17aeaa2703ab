#pragma warning disable CS8618, CS8619, CS8620, CS8632, CS8765, CS8766, CS8767, CS8768, CS8769, CS8770, CS8774

namespace Core.Models.Settings
{
    using Core.Models.Settings.FileTypes;
    using System.Runtime.CompilerServices;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using System.Text.Json.Serialization.Metadata;

    internal partial class SerializerContext : JsonSerializerContext
    {
        /// <summary>
        /// Builds the seven property descriptors for DeviceData. Each descriptor pairs a static
        /// getter and setter with the CLR name, and CreatePropertyInfo binds it to the given
        /// options. The array order matches the order DeviceDataSerializeHandler writes, so a
        /// property added here needs a larger array, a new index and a matching write in the
        /// handler.
        /// </summary>
        private static JsonPropertyInfo[] DeviceDataPropInit(JsonSerializerOptions options)
        {
            // The size must equal the number of slots filled below. An unfilled slot would stay
            // null in the returned array.
            JsonPropertyInfo[] properties = new JsonPropertyInfo[7];

            // JsonPropertyName is null, so the JSON name comes from PropertyName after the
            // options' naming policy is applied. Converter is null, so the string converter is
            // taken from the options.
            JsonPropertyInfoValues<string> info0 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Core.Models.Settings.FileTypes.DeviceData),
                Converter = null,
                Getter = static obj => ((global::Core.Models.Settings.FileTypes.DeviceData)obj).TypeOfConnection,
                Setter = static (obj, value) => ((global::Core.Models.Settings.FileTypes.DeviceData)obj).TypeOfConnection = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "TypeOfConnection",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Core.Models.Settings.FileTypes.DeviceData).GetProperty("TypeOfConnection", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(string), System.Array.Empty<System.Type>(), null),
            };

            // Slot 0. CreatePropertyInfo ties the descriptor to these options, so its converter
            // and naming follow them.
            properties[0] = JsonMetadataServices.CreatePropertyInfo<string>(options, info0);

            // The nested serial-port object is described only by its CLR type here. Its own
            // members come from the metadata the options hold for SerialPort_Info, not from this
            // method.
            JsonPropertyInfoValues<global::Core.Models.Settings.FileTypes.SerialPort_Info> info1 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Core.Models.Settings.FileTypes.DeviceData),
                Converter = null,
                Getter = static obj => ((global::Core.Models.Settings.FileTypes.DeviceData)obj).Connection_SerialPort,
                Setter = static (obj, value) => ((global::Core.Models.Settings.FileTypes.DeviceData)obj).Connection_SerialPort = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Connection_SerialPort",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Core.Models.Settings.FileTypes.DeviceData).GetProperty("Connection_SerialPort", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(global::Core.Models.Settings.FileTypes.SerialPort_Info), System.Array.Empty<System.Type>(), null),
            };

            // Slot 1.
            properties[1] = JsonMetadataServices.CreatePropertyInfo<global::Core.Models.Settings.FileTypes.SerialPort_Info>(options, info1);

            // Same pattern as the serial-port entry. The IP object's members are described by
            // IP_InfoPropInit.
            JsonPropertyInfoValues<global::Core.Models.Settings.FileTypes.IP_Info> info2 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Core.Models.Settings.FileTypes.DeviceData),
                Converter = null,
                Getter = static obj => ((global::Core.Models.Settings.FileTypes.DeviceData)obj).Connection_IP,
                Setter = static (obj, value) => ((global::Core.Models.Settings.FileTypes.DeviceData)obj).Connection_IP = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Connection_IP",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Core.Models.Settings.FileTypes.DeviceData).GetProperty("Connection_IP", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(global::Core.Models.Settings.FileTypes.IP_Info), System.Array.Empty<System.Type>(), null),
            };

            // Slot 2.
            properties[2] = JsonMetadataServices.CreatePropertyInfo<global::Core.Models.Settings.FileTypes.IP_Info>(options, info2);

            // The encoding setting is kept as plain text. Any text is accepted on read because
            // nothing here checks its value.
            JsonPropertyInfoValues<string> info3 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Core.Models.Settings.FileTypes.DeviceData),
                Converter = null,
                Getter = static obj => ((global::Core.Models.Settings.FileTypes.DeviceData)obj).GlobalEncoding,
                Setter = static (obj, value) => ((global::Core.Models.Settings.FileTypes.DeviceData)obj).GlobalEncoding = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "GlobalEncoding",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Core.Models.Settings.FileTypes.DeviceData).GetProperty("GlobalEncoding", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(string), System.Array.Empty<System.Type>(), null),
            };

            // Slot 3.
            properties[3] = JsonMetadataServices.CreatePropertyInfo<string>(options, info3);

            // The timeouts are typed as string, so they round-trip as JSON strings such as "500",
            // not 500. A bare JSON number in this position makes reading fail, because the string
            // converter does not accept number tokens.
            JsonPropertyInfoValues<string> info4 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Core.Models.Settings.FileTypes.DeviceData),
                Converter = null,
                Getter = static obj => ((global::Core.Models.Settings.FileTypes.DeviceData)obj).TimeoutWrite,
                Setter = static (obj, value) => ((global::Core.Models.Settings.FileTypes.DeviceData)obj).TimeoutWrite = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "TimeoutWrite",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Core.Models.Settings.FileTypes.DeviceData).GetProperty("TimeoutWrite", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(string), System.Array.Empty<System.Type>(), null),
            };

            // Slot 4.
            properties[4] = JsonMetadataServices.CreatePropertyInfo<string>(options, info4);

            // Same string typing as TimeoutWrite.
            JsonPropertyInfoValues<string> info5 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Core.Models.Settings.FileTypes.DeviceData),
                Converter = null,
                Getter = static obj => ((global::Core.Models.Settings.FileTypes.DeviceData)obj).TimeoutRead,
                Setter = static (obj, value) => ((global::Core.Models.Settings.FileTypes.DeviceData)obj).TimeoutRead = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "TimeoutRead",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Core.Models.Settings.FileTypes.DeviceData).GetProperty("TimeoutRead", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(string), System.Array.Empty<System.Type>(), null),
            };

            // Slot 5.
            properties[5] = JsonMetadataServices.CreatePropertyInfo<string>(options, info5);

            // The format setting is stored as text and not parsed here.
            JsonPropertyInfoValues<string> info6 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Core.Models.Settings.FileTypes.DeviceData),
                Converter = null,
                Getter = static obj => ((global::Core.Models.Settings.FileTypes.DeviceData)obj).FloatNumberFormat,
                Setter = static (obj, value) => ((global::Core.Models.Settings.FileTypes.DeviceData)obj).FloatNumberFormat = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "FloatNumberFormat",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Core.Models.Settings.FileTypes.DeviceData).GetProperty("FloatNumberFormat", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(string), System.Array.Empty<System.Type>(), null),
            };

            // Slot 6, the last index of the seven-element array.
            properties[6] = JsonMetadataServices.CreatePropertyInfo<string>(options, info6);

            return properties;
        }

        /// <summary>
        /// Writes a DeviceData object field by field in the same order as DeviceDataPropInit. The
        /// property names come from the PropName_ values, not from the descriptors, so renaming in
        /// one place does not rename in the other.
        /// </summary>
        private void DeviceDataSerializeHandler(Utf8JsonWriter writer, global::Core.Models.Settings.FileTypes.DeviceData value)
        {
            // A null DeviceData becomes the JSON literal null instead of an object, and nothing
            // else is written.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            // Every return path after this point must reach WriteEndObject, or the writer is left
            // inside an open object.
            writer.WriteStartObject();

            // WriteString with a null string writes the property with a JSON null value, so the
            // key is always present.
            writer.WriteString(PropName_TypeOfConnection, value.TypeOfConnection);
            // The name is written first and the nested handler supplies the value. If
            // Connection_SerialPort is null, the handler writes null, giving
            // "Connection_SerialPort": null.
            writer.WritePropertyName(PropName_Connection_SerialPort);
            SerialPort_InfoSerializeHandler(writer, value.Connection_SerialPort);
            // The same pattern is used for the IP object. IP_InfoSerializeHandler emits either an
            // object with IP_Address and Port, or null.
            writer.WritePropertyName(PropName_Connection_IP);
            IP_InfoSerializeHandler(writer, value.Connection_IP);
            // The remaining four settings are written as JSON strings, or as null when unset.
            writer.WriteString(PropName_GlobalEncoding, value.GlobalEncoding);
            writer.WriteString(PropName_TimeoutWrite, value.TimeoutWrite);
            writer.WriteString(PropName_TimeoutRead, value.TimeoutRead);
            writer.WriteString(PropName_FloatNumberFormat, value.FloatNumberFormat);

            // This closes the object opened above, after all seven properties.
            writer.WriteEndObject();
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public JsonTypeInfo<global::Core.Models.Settings.FileTypes.IP_Info> IP_Info
        {
            // The first read asks Options for the IP_Info metadata and stores it in _IP_Info.
            // Later reads return the stored instance without another lookup.
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => _IP_Info ??= (JsonTypeInfo<global::Core.Models.Settings.FileTypes.IP_Info>)Options.GetTypeInfo(typeof(global::Core.Models.Settings.FileTypes.IP_Info));
        }

        /// <summary>
        /// Produces the IP_Info metadata for the given options. It prefers whatever
        /// TryGetTypeInfoForRuntimeCustomConverter supplies, and otherwise builds object metadata
        /// from the parameterless constructor, IP_InfoPropInit and IP_InfoSerializeHandler.
        /// </summary>
        private JsonTypeInfo<global::Core.Models.Settings.FileTypes.IP_Info> Create_IP_Info(JsonSerializerOptions options)
        {
            // When this reports true, the returned metadata is used as is and the whole object
            // description below is skipped.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Core.Models.Settings.FileTypes.IP_Info>(options, out JsonTypeInfo<global::Core.Models.Settings.FileTypes.IP_Info> jsonTypeInfo))
            {
                // Deserialization creates instances through ObjectCreator with the parameterless
                // constructor and then fills them through the property setters. The property list
                // is built only when the library first calls PropertyMetadataInitializer, which
                // captures the options.
                JsonObjectInfoValues<global::Core.Models.Settings.FileTypes.IP_Info> objectInfo = new()
                {
                    ObjectCreator = static () => new global::Core.Models.Settings.FileTypes.IP_Info(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => IP_InfoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = () => typeof(global::Core.Models.Settings.FileTypes.IP_Info).GetConstructor(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, System.Array.Empty<System.Type>(), null),
                    SerializeHandler = IP_InfoSerializeHandler
                };

                // CreateObjectInfo combines the object description with the options into the typed
                // metadata.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Core.Models.Settings.FileTypes.IP_Info>(options, objectInfo);
                // A null value leaves number handling at whatever the options specify.
                jsonTypeInfo.NumberHandling = null;
            }

            // This is set on both branches, so the returned metadata always records this context
            // as its source.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Builds the two IP_Info descriptors. Their order matches the writes in
        /// IP_InfoSerializeHandler.
        /// </summary>
        private static JsonPropertyInfo[] IP_InfoPropInit(JsonSerializerOptions options)
        {
            // The size must equal the two slots filled below.
            JsonPropertyInfo[] properties = new JsonPropertyInfo[2];

            // The address is kept as text. Nothing here checks that it parses as an address.
            JsonPropertyInfoValues<string> info0 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Core.Models.Settings.FileTypes.IP_Info),
                Converter = null,
                Getter = static obj => ((global::Core.Models.Settings.FileTypes.IP_Info)obj).IP_Address,
                Setter = static (obj, value) => ((global::Core.Models.Settings.FileTypes.IP_Info)obj).IP_Address = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IP_Address",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Core.Models.Settings.FileTypes.IP_Info).GetProperty("IP_Address", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(string), System.Array.Empty<System.Type>(), null),
            };

            properties[0] = JsonMetadataServices.CreatePropertyInfo<string>(options, info0);

            // Port is a string, not a number, so it round-trips as text such as "502". A numeric
            // JSON token in this position fails on read.
            JsonPropertyInfoValues<string> info1 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Core.Models.Settings.FileTypes.IP_Info),
                Converter = null,
                Getter = static obj => ((global::Core.Models.Settings.FileTypes.IP_Info)obj).Port,
                Setter = static (obj, value) => ((global::Core.Models.Settings.FileTypes.IP_Info)obj).Port = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Port",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Core.Models.Settings.FileTypes.IP_Info).GetProperty("Port", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(string), System.Array.Empty<System.Type>(), null),
            };

            // Slot 1, the last index of the two-element array.
            properties[1] = JsonMetadataServices.CreatePropertyInfo<string>(options, info1);

            return properties;
        }

        /// <summary>
        /// Writes an IP_Info as an object with two string properties. DeviceDataSerializeHandler
        /// calls it for the nested IP connection.
        /// </summary>
        private void IP_InfoSerializeHandler(Utf8JsonWriter writer, global::Core.Models.Settings.FileTypes.IP_Info value)
        {
            // A null IP_Info yields JSON null. This is how a DeviceData without an IP connection
            // serializes that property.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            // A null address or port is written as a JSON null value, with the key kept.
            writer.WriteString(PropName_IP_Address, value.IP_Address);
            writer.WriteString(PropName_Port, value.Port);

            // This closes the object after both properties.
            writer.WriteEndObject();
        }

        /// <summary>
        /// Produces MacrosCommandModbus metadata in the same way as Create_IP_Info. It defers to
        /// the TryGetTypeInfoForRuntimeCustomConverter result when there is one, and otherwise
        /// describes the type through its parameterless constructor, MacrosCommandModbusPropInit
        /// and MacrosCommandModbusSerializeHandler.
        /// </summary>
        private JsonTypeInfo<global::Core.Models.Settings.FileTypes.MacrosCommandModbus> Create_MacrosCommandModbus(JsonSerializerOptions options)
        {
            // When this returns true, the supplied metadata is used and the object description
            // below is skipped.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Core.Models.Settings.FileTypes.MacrosCommandModbus>(options, out JsonTypeInfo<global::Core.Models.Settings.FileTypes.MacrosCommandModbus> jsonTypeInfo))
            {
                // The property list is produced lazily by the initializer, which captures the
                // options.
                JsonObjectInfoValues<global::Core.Models.Settings.FileTypes.MacrosCommandModbus> objectInfo = new()
                {
                    ObjectCreator = static () => new global::Core.Models.Settings.FileTypes.MacrosCommandModbus(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => MacrosCommandModbusPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = () => typeof(global::Core.Models.Settings.FileTypes.MacrosCommandModbus).GetConstructor(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, System.Array.Empty<System.Type>(), null),
                    SerializeHandler = MacrosCommandModbusSerializeHandler
                };

                // This combines the description with the options into the typed metadata.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Core.Models.Settings.FileTypes.MacrosCommandModbus>(options, objectInfo);
                // Number handling is left to the options.
                jsonTypeInfo.NumberHandling = null;
            }

            // This marks this context as the source on both branches.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Builds the two MacrosCommandModbus descriptors: the name and the nested content object.
        /// </summary>
        private static JsonPropertyInfo[] MacrosCommandModbusPropInit(JsonSerializerOptions options)
        {
            // The size must equal the two slots filled below.
            JsonPropertyInfo[] properties = new JsonPropertyInfo[2];

            // The macro name is plain text and is not checked here.
            JsonPropertyInfoValues<string> info0 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Core.Models.Settings.FileTypes.MacrosCommandModbus),
                Converter = null,
                Getter = static obj => ((global::Core.Models.Settings.FileTypes.MacrosCommandModbus)obj).Name,
                Setter = static (obj, value) => ((global::Core.Models.Settings.FileTypes.MacrosCommandModbus)obj).Name = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Name",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Core.Models.Settings.FileTypes.MacrosCommandModbus).GetProperty("Name", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(string), System.Array.Empty<System.Type>(), null),
            };

            properties[0] = JsonMetadataServices.CreatePropertyInfo<string>(options, info0);

            // Content is described only by its CLR type. Its members come from the options'
            // metadata for ModbusCommandContent.
            JsonPropertyInfoValues<global::Core.Models.Settings.FileTypes.ModbusCommandContent> info1 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Core.Models.Settings.FileTypes.MacrosCommandModbus),
                Converter = null,
                Getter = static obj => ((global::Core.Models.Settings.FileTypes.MacrosCommandModbus)obj).Content,
                Setter = static (obj, value) => ((global::Core.Models.Settings.FileTypes.MacrosCommandModbus)obj).Content = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Content",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Core.Models.Settings.FileTypes.MacrosCommandModbus).GetProperty("Content", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(global::Core.Models.Settings.FileTypes.ModbusCommandContent), System.Array.Empty<System.Type>(), null),
            };

            // Slot 1, the last index.
            properties[1] = JsonMetadataServices.CreatePropertyInfo<global::Core.Models.Settings.FileTypes.ModbusCommandContent>(options, info1);

            return properties;
        }

        /// <summary>
        /// Writes a macro as an object holding its name and a nested content value produced by
        /// ModbusCommandContentSerializeHandler.
        /// </summary>
        private void MacrosCommandModbusSerializeHandler(Utf8JsonWriter writer, global::Core.Models.Settings.FileTypes.MacrosCommandModbus value)
        {
            // A null macro becomes JSON null with no object.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            // A null name is written as a JSON null value.
            writer.WriteString(PropName_Name, value.Name);
            // The content handler writes the value after this name, so the key appears even when
            // Content is null.
            writer.WritePropertyName(PropName_Content);
            ModbusCommandContentSerializeHandler(writer, value.Content);

            // This closes the macro object after both properties.
            writer.WriteEndObject();
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public JsonTypeInfo<global::Core.Models.Settings.FileTypes.MacrosCommandModbus> MacrosCommandModbus
        {
            // The metadata is fetched from Options on first read and kept in _MacrosCommandModbus
            // for later reads.
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => _MacrosCommandModbus ??= (JsonTypeInfo<global::Core.Models.Settings.FileTypes.MacrosCommandModbus>)Options.GetTypeInfo(typeof(global::Core.Models.Settings.FileTypes.MacrosCommandModbus));
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public JsonTypeInfo<global::Core.Models.Settings.FileTypes.MacrosCommandNoProtocol> MacrosCommandNoProtocol
        {
            // Uses the same caching as above: the first read stores the Options lookup in
            // _MacrosCommandNoProtocol, and later reads reuse it.
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => _MacrosCommandNoProtocol ??= (JsonTypeInfo<global::Core.Models.Settings.FileTypes.MacrosCommandNoProtocol>)Options.GetTypeInfo(typeof(global::Core.Models.Settings.FileTypes.MacrosCommandNoProtocol));
        }
    }
}
