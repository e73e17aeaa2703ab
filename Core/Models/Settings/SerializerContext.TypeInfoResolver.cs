/*
 * Supplies System.Text.Json contract metadata for a fixed set of types: primitives, the settings
 * and macro file types, the update-info type, and the lists built from them. The typed properties
 * such as Object and String fetch metadata through Options.GetTypeInfo and cache it in a field.
 * Because this context is the resolver bound to its options, that call comes back into the
 * explicit IJsonTypeInfoResolver.GetTypeInfo, which picks a Create_ method by exact type. Each
 * Create_ method first looks for a matching converter registered in the options, uses the built-in
 * converter only when none matches, and stamps the result with this context as its originating
 * resolver.
 */
#nullable disable

namespace Core.Models.Settings
{
    using Core.Models.AppUpdateSystem.DataTypes;
    using Core.Models.Settings.DataTypes;
    using Core.Models.Settings.FileTypes;
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Text.Json;
    using global::System.Text.Json.Serialization;
    using global::System.Text.Json.Serialization.Metadata;

    internal partial class SerializerContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        /// <remarks>
        /// The default <see cref="JsonSerializerOptions"/> storing the default generated options for the <see cref="SerializerContext"/> class.
        /// </remarks>
        private static readonly JsonSerializerOptions s_defaultOptions = new();

        /// <summary>
        /// The default instance of the <see cref="SerializerContext"/> class.
        /// </summary>
        public static SerializerContext Default { get; } = new SerializerContext(new JsonSerializerOptions(s_defaultOptions));

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public JsonTypeInfo<object> Object
        {
            // The first read resolves and stores the metadata, and later reads return the stored
            // instance. The cast holds because the resolver answers typeof(object) with
            // Create_Object, which produces a JsonTypeInfo<object>.
            get => _Object ??= (JsonTypeInfo<object>)Options.GetTypeInfo(typeof(object));
        }

        /// <summary>
        /// Builds the metadata for object as a single value handled by one converter, so no
        /// property list is produced for it.
        /// </summary>
        private JsonTypeInfo<object> Create_Object(JsonSerializerOptions options)
        {
            // A converter registered in the options wins over the built-in one. For example, a
            // custom converter whose CanConvert accepts object replaces
            // JsonMetadataServices.ObjectConverter here.
            if (!TryGetTypeInfoForRuntimeCustomConverter(options, out JsonTypeInfo<object> jsonTypeInfo))
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<object>(options, JsonMetadataServices.ObjectConverter);
            }

            // Marks the metadata as produced by this context, so the library can link it back to
            // the resolver that created it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public JsonTypeInfo<string> String
        {
            // Resolves once and then returns the cached instance. The cast matches what
            // Create_String returns for typeof(string).
            get => _String ??= (JsonTypeInfo<string>)Options.GetTypeInfo(typeof(string));
        }

        /// <summary>
        /// Uses the same shape as Create_Object: a registered converter for string takes
        /// precedence, and otherwise the built-in StringConverter is used.
        /// </summary>
        private JsonTypeInfo<string> Create_String(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter(options, out JsonTypeInfo<string> jsonTypeInfo))
            {
                // StringConverter reads and writes JSON strings, and a null string is written as
                // JSON null.
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<string>(options, JsonMetadataServices.StringConverter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public JsonTypeInfo<ushort> UInt16
        {
            // Caches the ushort metadata on first access. Every later read skips the options
            // lookup.
            get => _UInt16 ??= (JsonTypeInfo<ushort>)Options.GetTypeInfo(typeof(ushort));
        }

        /// <summary>
        /// Uses the same converter-first pattern for ushort. Without a custom converter, values go
        /// through the built-in UInt16Converter.
        /// </summary>
        private JsonTypeInfo<ushort> Create_UInt16(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter(options, out JsonTypeInfo<ushort> jsonTypeInfo))
            {
                // With the built-in converter, a JSON number outside 0 to 65535, such as 70000,
                // cannot be read as a ushort and fails during deserialization.
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<ushort>(options, JsonMetadataServices.UInt16Converter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public JsonTypeInfo<ModbusMacrosWriteInfo> ModbusMacrosWriteInfo
        {
            // Like the other typed properties, this asks the options for the metadata, so the
            // request reaches Create_ModbusMacrosWriteInfo through the resolver and the result is
            // kept in the field below.
            get => _ModbusMacrosWriteInfo ??= (JsonTypeInfo<ModbusMacrosWriteInfo>)Options.GetTypeInfo(typeof(ModbusMacrosWriteInfo));
        }

        /// <summary>
        /// Stays null until the ModbusMacrosWriteInfo property is first read.
        /// </summary>
        private JsonTypeInfo<ModbusMacrosWriteInfo>? _ModbusMacrosWriteInfo;

        /// <summary>
        /// JSON property names are escaped once, when the type is initialized, and kept as
        /// JsonEncodedText so a Utf8JsonWriter can write them without escaping them again on each
        /// write.
        /// </summary>
        private static readonly global::System.Text.Json.JsonEncodedText PropName_Version = global::System.Text.Json.JsonEncodedText.Encode("Version");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_DownloadLink_Windows = global::System.Text.Json.JsonEncodedText.Encode("DownloadLink_Windows");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_DownloadLink_Linux = global::System.Text.Json.JsonEncodedText.Encode("DownloadLink_Linux");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_MacrosName = global::System.Text.Json.JsonEncodedText.Encode("MacrosName");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_Sender = global::System.Text.Json.JsonEncodedText.Encode("Sender");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_AdditionalData = global::System.Text.Json.JsonEncodedText.Encode("AdditionalData");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_Commands = global::System.Text.Json.JsonEncodedText.Encode("Commands");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_WriteBuffer = global::System.Text.Json.JsonEncodedText.Encode("WriteBuffer");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_NumberOfWriteRegisters = global::System.Text.Json.JsonEncodedText.Encode("NumberOfWriteRegisters");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_FloatNumberFormat = global::System.Text.Json.JsonEncodedText.Encode("FloatNumberFormat");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_FloatStartByteIndices = global::System.Text.Json.JsonEncodedText.Encode("FloatStartByteIndices");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_SelectedPresetFileName = global::System.Text.Json.JsonEncodedText.Encode("SelectedPresetFileName");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_ThemeName = global::System.Text.Json.JsonEncodedText.Encode("ThemeName");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_SelectedMode = global::System.Text.Json.JsonEncodedText.Encode("SelectedMode");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_CheckUpdateAfterStart = global::System.Text.Json.JsonEncodedText.Encode("CheckUpdateAfterStart");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_SkippedAppVersion = global::System.Text.Json.JsonEncodedText.Encode("SkippedAppVersion");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_TypeOfConnection = global::System.Text.Json.JsonEncodedText.Encode("TypeOfConnection");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_Connection_SerialPort = global::System.Text.Json.JsonEncodedText.Encode("Connection_SerialPort");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_Connection_IP = global::System.Text.Json.JsonEncodedText.Encode("Connection_IP");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_GlobalEncoding = global::System.Text.Json.JsonEncodedText.Encode("GlobalEncoding");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_TimeoutWrite = global::System.Text.Json.JsonEncodedText.Encode("TimeoutWrite");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_TimeoutRead = global::System.Text.Json.JsonEncodedText.Encode("TimeoutRead");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_IP_Address = global::System.Text.Json.JsonEncodedText.Encode("IP_Address");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_Port = global::System.Text.Json.JsonEncodedText.Encode("Port");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_Name = global::System.Text.Json.JsonEncodedText.Encode("Name");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_Content = global::System.Text.Json.JsonEncodedText.Encode("Content");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_Items = global::System.Text.Json.JsonEncodedText.Encode("Items");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_UseCommonSlaveId = global::System.Text.Json.JsonEncodedText.Encode("UseCommonSlaveId");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_CommonSlaveId = global::System.Text.Json.JsonEncodedText.Encode("CommonSlaveId");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_SlaveID = global::System.Text.Json.JsonEncodedText.Encode("SlaveID");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_CheckSum_IsEnable = global::System.Text.Json.JsonEncodedText.Encode("CheckSum_IsEnable");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_Address = global::System.Text.Json.JsonEncodedText.Encode("Address");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_FunctionNumber = global::System.Text.Json.JsonEncodedText.Encode("FunctionNumber");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_NumberOfReadRegisters = global::System.Text.Json.JsonEncodedText.Encode("NumberOfReadRegisters");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_WriteInfo = global::System.Text.Json.JsonEncodedText.Encode("WriteInfo");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_MacrosEncoding = global::System.Text.Json.JsonEncodedText.Encode("MacrosEncoding");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_Message = global::System.Text.Json.JsonEncodedText.Encode("Message");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_EnableCR = global::System.Text.Json.JsonEncodedText.Encode("EnableCR");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_EnableLF = global::System.Text.Json.JsonEncodedText.Encode("EnableLF");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_IsByteString = global::System.Text.Json.JsonEncodedText.Encode("IsByteString");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_BaudRate = global::System.Text.Json.JsonEncodedText.Encode("BaudRate");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_BaudRate_IsCustom = global::System.Text.Json.JsonEncodedText.Encode("BaudRate_IsCustom");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_BaudRate_Custom = global::System.Text.Json.JsonEncodedText.Encode("BaudRate_Custom");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_Parity = global::System.Text.Json.JsonEncodedText.Encode("Parity");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_DataBits = global::System.Text.Json.JsonEncodedText.Encode("DataBits");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_StopBits = global::System.Text.Json.JsonEncodedText.Encode("StopBits");

        /// <summary>
        /// Initializes a new instance of the <see cref="SerializerContext"/> class.
        /// </summary>
        public SerializerContext() : base(null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SerializerContext"/> class.
        /// </summary>
        public SerializerContext(JsonSerializerOptions options) : base(options)
        {
        }

        /// <inheritdoc/>
        protected override JsonSerializerOptions GeneratedSerializerOptions { get; } = s_defaultOptions;

        /// <summary>
        /// Wraps the first matching converter from the options as value metadata. It returns false,
        /// with a null result, when no registered converter can handle the type.
        /// </summary>
        private static bool TryGetTypeInfoForRuntimeCustomConverter<TJsonMetadataType>(JsonSerializerOptions options, out JsonTypeInfo<TJsonMetadataType> jsonTypeInfo)
        {
            // The lookup uses the runtime type of the generic argument, so for TJsonMetadataType =
            // ushort it searches for a converter that accepts typeof(ushort).
            JsonConverter converter = GetRuntimeConverterForType(typeof(TJsonMetadataType), options);
            if (converter != null)
            {
                // Value metadata treats the type as a whole that the converter reads and writes
                // itself, so members of the type are not visited separately.
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<TJsonMetadataType>(options, converter);
                return true;
            }

            // The out parameter must be assigned even on failure. Callers then build their own
            // fallback metadata.
            jsonTypeInfo = null;
            return false;
        }

        /// <summary>
        /// Scans options.Converters in list order and returns the first converter whose CanConvert
        /// accepts the type. For converters [A, B, C] where A rejects the type and both B and C
        /// accept it, B is used and C is never consulted. Null entries are skipped by the
        /// null-conditional check, and the method returns null when nothing matches.
        /// </summary>
        private static JsonConverter GetRuntimeConverterForType(Type type, JsonSerializerOptions options)
        {
            for (int i = 0; i < options.Converters.Count; i++)
            {
                JsonConverter converter = options.Converters[i];
                if (converter?.CanConvert(type) == true)
                {
                    // CanConvert was just checked for this type, so the expansion step is told not
                    // to check it again.
                    return ExpandConverter(type, converter, options, validateCanConvert: false);
                }
            }

            return null;
        }

        /// <summary>
        /// Turns a converter into one usable for a concrete type. A plain converter is returned
        /// unchanged, while a factory is asked to produce the real converter for the type.
        /// </summary>
        private static JsonConverter ExpandConverter(Type type, JsonConverter converter, JsonSerializerOptions options, bool validateCanConvert = true)
        {
            // With validation on, a converter that rejects the type causes an
            // InvalidOperationException naming both the converter and the type, instead of
            // returning something unusable.
            if (validateCanConvert && !converter.CanConvert(type))
            {
                throw new InvalidOperationException(string.Format("The converter '{0}' is not compatible with the type '{1}'.", converter.GetType(), type));
            }

            // Factories are not usable directly. They must be expanded into a type-specific
            // converter first.
            if (converter is JsonConverterFactory factory)
            {
                // The factory receives the same options, so any converter it builds can rely on
                // the same settings.
                converter = factory.CreateConverter(type, options);

                // A factory that returns null, or returns another factory, leaves nothing concrete
                // to serialize with, so this case raises an InvalidOperationException that names
                // the factory type.
                if (converter is null or JsonConverterFactory)
                {
                    throw new InvalidOperationException(string.Format("The converter '{0}' cannot return null or a JsonConverterFactory instance.", factory.GetType()));
                }
            }

            return converter;
        }

        /// <summary>
        /// Gets the <see cref="System.Text.Json.Serialization.Metadata.JsonTypeInfo"/> for the given type.
        /// </summary>
        /// <param name="type">The type to retrieve metadata for.</param>
        /// <returns>The <see cref="System.Text.Json.Serialization.Metadata.JsonTypeInfo"/> for the given type, or <see langword="null"/> if the type isn't recognized by the context.</returns>
        public override JsonTypeInfo GetTypeInfo(Type type)
        {
            // TryGetTypeInfo yields false and a null typeInfo for types this context does not
            // support. That makes this override return null where Options.GetTypeInfo would throw.
            Options.TryGetTypeInfo(type, out JsonTypeInfo typeInfo);
            return typeInfo;
        }

        /// <summary>
        /// Dispatches on exact type equality, one check per supported type, and passes along the
        /// options it was given, so the metadata is built against the caller's options. A derived
        /// type or an interface such as IList&lt;MacrosCommandModbus&gt; matches no branch and gets
        /// null, while List&lt;MacrosCommandModbus&gt; matches only its own branch.
        /// </summary>
        JsonTypeInfo IJsonTypeInfoResolver.GetTypeInfo(Type type, JsonSerializerOptions options)
        {
            if (type == typeof(bool))
            {
                return Create_Boolean(options);
            }
            if (type == typeof(byte))
            {
                return Create_Byte(options);
            }
            // The byte[] check compares array types exactly, so a byte[] request is kept apart
            // from the plain byte branch above.
            if (type == typeof(global::System.Byte[]))
            {
                return Create_ByteArray(options);
            }
            if (type == typeof(global::Core.Models.AppUpdateSystem.DataTypes.LastestVersionInfo))
            {
                return Create_LastestVersionInfo(options);
            }
            // Closed generic types match only with these exact type arguments. A MacrosContent
            // built with any other pair of arguments falls through to null.
            if (type == typeof(global::Core.Models.Settings.DataTypes.MacrosContent<global::Core.Models.Settings.FileTypes.ModbusAdditionalData, global::Core.Models.Settings.FileTypes.MacrosCommandModbus>))
            {
                return Create_MacrosContentModbusAdditionalDataMacrosCommandModbus(options);
            }
            // This is the same MacrosContent generic closed over object and
            // MacrosCommandNoProtocol, so it has a branch separate from the Modbus variant.
            if (type == typeof(global::Core.Models.Settings.DataTypes.MacrosContent<object, global::Core.Models.Settings.FileTypes.MacrosCommandNoProtocol>))
            {
                return Create_MacrosContentObjectMacrosCommandNoProtocol(options);
            }
            if (type == typeof(global::Core.Models.Settings.DataTypes.ModbusMacrosWriteInfo))
            {
                return Create_ModbusMacrosWriteInfo(options);
            }
            if (type == typeof(global::Core.Models.Settings.FileTypes.AppInfo))
            {
                return Create_AppInfo(options);
            }
            if (type == typeof(global::Core.Models.Settings.FileTypes.AppMode))
            {
                return Create_AppMode(options);
            }
            if (type == typeof(global::Core.Models.Settings.FileTypes.AppTheme))
            {
                return Create_AppTheme(options);
            }
            if (type == typeof(global::Core.Models.Settings.FileTypes.DeviceData))
            {
                return Create_DeviceData(options);
            }
            if (type == typeof(global::Core.Models.Settings.FileTypes.IP_Info))
            {
                return Create_IP_Info(options);
            }
            if (type == typeof(global::Core.Models.Settings.FileTypes.MacrosCommandModbus))
            {
                return Create_MacrosCommandModbus(options);
            }
            if (type == typeof(global::Core.Models.Settings.FileTypes.MacrosCommandNoProtocol))
            {
                return Create_MacrosCommandNoProtocol(options);
            }
            if (type == typeof(global::Core.Models.Settings.FileTypes.MacrosModbus))
            {
                return Create_MacrosModbus(options);
            }
            if (type == typeof(global::Core.Models.Settings.FileTypes.MacrosNoProtocol))
            {
                return Create_MacrosNoProtocol(options);
            }
            if (type == typeof(global::Core.Models.Settings.FileTypes.ModbusAdditionalData))
            {
                return Create_ModbusAdditionalData(options);
            }
            if (type == typeof(global::Core.Models.Settings.FileTypes.ModbusCommandContent))
            {
                return Create_ModbusCommandContent(options);
            }
            if (type == typeof(global::Core.Models.Settings.FileTypes.NoProtocolCommandContent))
            {
                return Create_NoProtocolCommandContent(options);
            }
            if (type == typeof(global::Core.Models.Settings.FileTypes.SerialPort_Info))
            {
                return Create_SerialPort_Info(options);
            }
            // A list of macro contents has its own metadata, separate from the element type,
            // because the element type alone does not describe the list.
            if (type == typeof(global::System.Collections.Generic.List<global::Core.Models.Settings.DataTypes.MacrosContent<global::Core.Models.Settings.FileTypes.ModbusAdditionalData, global::Core.Models.Settings.FileTypes.MacrosCommandModbus>>))
            {
                return Create_ListMacrosContentModbusAdditionalDataMacrosCommandModbus(options);
            }
            if (type == typeof(global::System.Collections.Generic.List<global::Core.Models.Settings.DataTypes.MacrosContent<object, global::Core.Models.Settings.FileTypes.MacrosCommandNoProtocol>>))
            {
                return Create_ListMacrosContentObjectMacrosCommandNoProtocol(options);
            }
            if (type == typeof(global::System.Collections.Generic.List<global::Core.Models.Settings.FileTypes.MacrosCommandModbus>))
            {
                return Create_ListMacrosCommandModbus(options);
            }
            if (type == typeof(global::System.Collections.Generic.List<global::Core.Models.Settings.FileTypes.MacrosCommandNoProtocol>))
            {
                return Create_ListMacrosCommandNoProtocol(options);
            }
            // Primitive types are listed after the model types, but the order does not change the
            // result because each check is an exact equality.
            if (type == typeof(int))
            {
                return Create_Int32(options);
            }
            if (type == typeof(int[]))
            {
                return Create_Int32Array(options);
            }
            // Only a request for exactly typeof(object) reaches Create_Object. A subtype does not
            // fall back to it here.
            if (type == typeof(object))
            {
                return Create_Object(options);
            }
            if (type == typeof(string))
            {
                return Create_String(options);
            }
            if (type == typeof(ushort))
            {
                return Create_UInt16(options);
            }
            // Null means the type is unsupported, and the library treats that as no metadata
            // available from this resolver.
            return null;
        }

        /// <summary>
        /// Writes an int array directly as a JSON array of numbers, with no metadata lookup per
        /// element. For example, { 1, 2 } becomes [1,2], and an empty array becomes [].
        /// </summary>
        private void Int32ArraySerializeHandler(Utf8JsonWriter writer, int[] value)
        {
            // A null array is written as JSON null rather than as an empty array, so the two cases
            // stay distinguishable on read.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();

            // Elements are written in index order, each one as a JSON number.
            for (int i = 0; i < value.Length; i++)
            {
                writer.WriteNumberValue(value[i]);
            }

            // Closes the array opened above. Without this step the writer would be left inside an
            // unclosed array.
            writer.WriteEndArray();
        }
    }
}
