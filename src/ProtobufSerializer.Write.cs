/*
 * Turns objects into protobuf fields, with one static writer per type using the same field numbers
 * the reading half expects. Writers for types that carry data emit their fields through four
 * helpers that pick the wire type and, for strings and objects, leave out null values. The writers
 * with empty bodies give their type a message with no fields. A base type with subtypes first
 * calls WriteSubtype, which looks up the runtime type in subtypeKeys and nests the object under
 * field 100 plus its key, then writes its own fields, so a reader meets the subtype before the
 * base data. Nested objects go through ProtoWriter.WriteObject with the key of their type, which
 * routes them to this model's writer for that key.
 */
using System.Collections.Generic;
using Framework.AssetManagement.Patch;
using Framework.Data;
using Framework.Core;
using Framework.SolvaRexWin;
using GameScripts;
using SolvaRexData;
using Sup;
using Framework.SocialManagement;
using Sup.Data;
using ProtoBuf;

public sealed partial class ProtobufSerializer
{
  /// <summary>
  /// The keys of the subtypes (0 to 45), which share their base's slot in knownTypes. The base's
  /// writer writes a subtype first, as a sub-message at field 100 + its key, through that key.
  /// </summary>
  private static readonly Dictionary<System.Type, int> subtypeKeys = new Dictionary<System.Type, int>
  {
    { typeof(ABTestingData), 0 },
    { typeof(CharacterData), 1 },
    { typeof(CarData), 2 },
    { typeof(StageKitData), 3 },
    { typeof(LevelEditorData), 4 },
    { typeof(PopUpData), 5 },
    { typeof(RoomData), 6 },
    { typeof(SupGameData), 7 },
    { typeof(ResourcesPackData), 8 },
    { typeof(DailyLoginSerieData), 9 },
    { typeof(TipsCategoryData), 10 },
    { typeof(XpTableData), 11 },
    { typeof(TutorialData), 12 },
    { typeof(RaceData), 13 },
    { typeof(PrizePoolData), 14 },
    { typeof(ObjectiveData), 15 },
    { typeof(EventData), 16 },
    { typeof(EventSeriesData), 17 },
    { typeof(LeaderBoardRewardData), 18 },
    { typeof(LeaderBoardDefinitionData), 19 },
    { typeof(SpecialOfferData), 20 },
    { typeof(ChestData), 21 },
    { typeof(GameModificatorData), 22 },
    { typeof(ChestCycleData), 23 },
    { typeof(SoundData), 24 },
    { typeof(AchievementData), 25 },
    { typeof(LocalizedStringData), 26 },
    { typeof(GameDataReference<GameModificatorData>), 27 },
    { typeof(GameDataReference<SoundData>), 28 },
    { typeof(GameDataReference<PrizePoolData>), 29 },
    { typeof(GameDataReference<CarData>), 30 },
    { typeof(GameDataReference<RaceData>), 31 },
    { typeof(GameDataReference<ChestData>), 32 },
    { typeof(OBWReferenceModel), 33 },
    { typeof(OBWSkeletonModel), 34 },
    { typeof(OBWToggleModel), 35 },
    { typeof(OBWContainerModel), 36 },
    { typeof(OBWLabelModel), 37 },
    { typeof(OBWEditTextModel), 38 },
    { typeof(OBWImageModel), 39 },
    { typeof(OBWProgressBarModel), 40 },
    { typeof(OBWPrefabModel), 41 },
    { typeof(OBWButtonModel), 42 },
    { typeof(OBWScrollAreaModel), 43 },
    { typeof(OBWScrollBarModel), 44 },
    { typeof(OBWSpriteModel), 45 },
  };

  /// <summary>
  /// Empty writer: an object of this type contributes no fields of its own. Read back, it is a
  /// freshly constructed instance holding only what its base's fields supply.
  /// </summary>
  private static void WriteABTestingData(ABTestingData value, ProtoWriter dest) { }
  private static void WriteCharacterData(CharacterData value, ProtoWriter dest) { }
  private static void WriteCarData(CarData value, ProtoWriter dest) { }
  private static void WriteStageKitData(StageKitData value, ProtoWriter dest) { }
  private static void WriteLevelEditorData(LevelEditorData value, ProtoWriter dest) { }
  private static void WritePopUpData(PopUpData value, ProtoWriter dest) { }
  private static void WriteRoomData(RoomData value, ProtoWriter dest) { }
  private static void WriteSupGameData(SupGameData value, ProtoWriter dest) { }
  private static void WriteResourcesPackData(ResourcesPackData value, ProtoWriter dest) { }
  private static void WriteDailyLoginSerieData(DailyLoginSerieData value, ProtoWriter dest) { }
  private static void WriteTipsCategoryData(TipsCategoryData value, ProtoWriter dest) { }
  private static void WriteXpTableData(XpTableData value, ProtoWriter dest) { }
  private static void WriteTutorialData(TutorialData value, ProtoWriter dest) { }
  private static void WriteRaceData(RaceData value, ProtoWriter dest) { }
  private static void WritePrizePoolData(PrizePoolData value, ProtoWriter dest) { }
  private static void WriteObjectiveData(ObjectiveData value, ProtoWriter dest) { }
  private static void WriteEventData(EventData value, ProtoWriter dest) { }
  private static void WriteEventSeriesData(EventSeriesData value, ProtoWriter dest) { }
  private static void WriteLeaderBoardRewardData(LeaderBoardRewardData value, ProtoWriter dest) { }
  private static void WriteLeaderBoardDefinitionData(LeaderBoardDefinitionData value, ProtoWriter dest) { }
  private static void WriteSpecialOfferData(SpecialOfferData value, ProtoWriter dest) { }
  private static void WriteChestData(ChestData value, ProtoWriter dest) { }
  private static void WriteGameModificatorData(GameModificatorData value, ProtoWriter dest) { }
  private static void WriteChestCycleData(ChestCycleData value, ProtoWriter dest) { }
  private static void WriteSoundData(SoundData value, ProtoWriter dest) { }
  private static void WriteAchievementData(AchievementData value, ProtoWriter dest) { }
  private static void WriteLocalizedStringData(LocalizedStringData value, ProtoWriter dest) { }
  /// <summary>
  /// One generic writer, with an empty body, serves any closed GameDataReference&lt;T&gt;. Those
  /// objects get their id from WriteGameDataReference instead.
  /// </summary>
  private static void WriteTypedGameDataReference<T>(GameDataReference<T> value, ProtoWriter dest) { }
  private static void WriteOBWReferenceModel(OBWReferenceModel value, ProtoWriter dest) { }
  private static void WriteOBWSkeletonModel(OBWSkeletonModel value, ProtoWriter dest) { }
  private static void WriteOBWToggleModel(OBWToggleModel value, ProtoWriter dest) { }
  private static void WriteOBWContainerModel(OBWContainerModel value, ProtoWriter dest) { }
  private static void WriteOBWLabelModel(OBWLabelModel value, ProtoWriter dest) { }
  private static void WriteOBWEditTextModel(OBWEditTextModel value, ProtoWriter dest) { }
  private static void WriteOBWImageModel(OBWImageModel value, ProtoWriter dest) { }
  private static void WriteOBWProgressBarModel(OBWProgressBarModel value, ProtoWriter dest) { }
  private static void WriteOBWPrefabModel(OBWPrefabModel value, ProtoWriter dest) { }
  private static void WriteOBWButtonModel(OBWButtonModel value, ProtoWriter dest) { }
  private static void WriteOBWScrollAreaModel(OBWScrollAreaModel value, ProtoWriter dest) { }
  private static void WriteOBWScrollBarModel(OBWScrollBarModel value, ProtoWriter dest) { }
  private static void WriteOBWSpriteModel(OBWSpriteModel value, ProtoWriter dest) { }
  /// <summary>
  /// The subtype message must come before field 1. Otherwise Read would already have made a plain
  /// GameData when it met the subtype header. A plain GameData is absent from subtypeKeys and
  /// writes only its id. A null id writes nothing, so the message is then empty.
  /// </summary>
  private static void WriteGameData(GameData value, ProtoWriter dest)
  {
    // For a CarData this writes field 102 holding the object nested through key 2, and the id
    // follows in field 1.
    WriteSubtype(value, dest);
    WriteString(1, value.id, dest);
  }
  private static void WriteABTestingValue(ABTestingValue value, ProtoWriter dest) { }
  /// <summary>
  /// The float is always written, even when zero, while a null scene is left out. Fields 1 and 2
  /// must match ReadSceneAndDurationData.
  /// </summary>
  private static void WriteSceneAndDurationData(SceneAndDurationData value, ProtoWriter dest)
  {
    WriteString(1, value.scene, dest);
    WriteSingle(2, value.duration, dest);
  }
  private static void WriteWheelData(WheelData value, ProtoWriter dest) { }
  private static void WriteItrvlBoostData(ItrvlBoostData value, ProtoWriter dest) { }
  private static void WriteSkinData(SkinData value, ProtoWriter dest) { }
  private static void WriteStageData(StageData value, ProtoWriter dest) { }
  private static void WriteUpgradeData(UpgradeData value, ProtoWriter dest) { }
  private static void WritePerformanceModificatorData(PerformanceModificatorData value, ProtoWriter dest) { }
  private static void WriteStatData(StatData value, ProtoWriter dest) { }
  private static void WriteChunkCateg(ChunkCateg value, ProtoWriter dest) { }
  private static void WriteLevelChunkData(LevelChunkData value, ProtoWriter dest) { }
  /// <summary>
  /// The enum widens through int to long for its varint. value is written as a 64-bit varint and
  /// read back with ReadInt64.
  /// </summary>
  private static void WriteTimeData(Sup.Data.TimeData value, ProtoWriter dest)
  {
    WriteVarint(1, (int)value.type, dest);
    WriteVarint(2, value.value, dest);
  }
  private static void WriteRewardData(RewardData value, ProtoWriter dest) { }
  private static void WriteRangedRewardData(RangedRewardData value, ProtoWriter dest) { }
  private static void WriteCurrencyPackData(CurrencyPackData value, ProtoWriter dest) { }
  /// <summary>
  /// unit goes out as a varint in field 1 and length as a fixed 32-bit float in field 2, the same
  /// as the Framework.Data overload below.
  /// </summary>
  private static void WriteTimeLength(Sup.Data.TimeLength value, ProtoWriter dest)
  {
    WriteVarint(1, (int)value.unit, dest);
    WriteSingle(2, value.length, dest);
  }
  private static void WriteLootData(LootData value, ProtoWriter dest) { }
  private static void WriteCostData(CostData value, ProtoWriter dest) { }
  private static void WriteDailyLoginBonus(DailyLoginBonus value, ProtoWriter dest) { }
  private static void WriteTipsData(TipsData value, ProtoWriter dest) { }
  private static void WriteXpLevelData(XpLevelData value, ProtoWriter dest) { }
  private static void WriteTutorialDialogData(TutorialDialogData value, ProtoWriter dest) { }
  /// <summary>
  /// Negative bounds take ten varint bytes, because WriteVarint widens to long rather than using
  /// zigzag encoding. Example: min = -1 becomes long -1, written as ten bytes, and ReadInt32 in
  /// ReadIntInterval brings it back to -1.
  /// </summary>
  private static void WriteIntInterval(IntInterval value, ProtoWriter dest)
  {
    WriteVarint(1, value.min, dest);
    WriteVarint(2, value.max, dest);
  }
  /// <summary>
  /// Both bounds are fixed 32-bit floats, always present, so the message is always 10 bytes.
  /// </summary>
  private static void WriteFloatInterval(FloatInterval value, ProtoWriter dest)
  {
    WriteSingle(1, value.min, dest);
    WriteSingle(2, value.max, dest);
  }
  private static void WriteDecayData(DecayData value, ProtoWriter dest) { }
  /// <summary>
  /// Bytes widen to long, so a channel takes one varint byte for 0 to 127 and two for 128 to 255.
  /// Example: r = 200 is written as the bytes C8 01 after the header of field 1.
  /// </summary>
  private static void WriteColor4BData(Color4BData value, ProtoWriter dest)
  {
    WriteVarint(1, value.r, dest);
    WriteVarint(2, value.g, dest);
    WriteVarint(3, value.b, dest);
    WriteVarint(4, value.a, dest);
  }
  private static void WriteEventStageData(EventStageData value, ProtoWriter dest) { }
  private static void WriteAICarData(AICarData value, ProtoWriter dest) { }
  private static void WriteDrawFromPoolData(DrawFromPoolData value, ProtoWriter dest) { }
  private static void WriteChestCycleStepData(ChestCycleStepData value, ProtoWriter dest) { }
  /// <summary>
  /// Each component is a fixed 32-bit field written even when zero, so the message always takes 15
  /// bytes: a one-byte header plus four bytes for each of the three components.
  /// </summary>
  private static void WriteVector3Data(Vector3Data value, ProtoWriter dest)
  {
    WriteSingle(1, value.x, dest);
    WriteSingle(2, value.y, dest);
    WriteSingle(3, value.z, dest);
  }
  /// <summary>
  /// Same pattern as WriteGameData: a typed reference is nested first under fields 127 to 132 (keys
  /// 27 to 32), then the id goes in field 1.
  /// </summary>
  private static void WriteGameDataReference(GameDataReference value, ProtoWriter dest)
  {
    WriteSubtype(value, dest);
    WriteString(1, value.id, dest);
  }
  private static void WriteIntData(IntData value, ProtoWriter dest)
  {
    // Zero still writes a header and one varint byte, so the value is present on read even when it
    // is zero.
    WriteVarint(1, value.value, dest);
  }
  private static void WriteAssetIndex(AssetIndex value, ProtoWriter dest)
  {
    // Each dictionary entry becomes its own field 1 sub-message through key 115, in the
    // dictionary's enumeration order, and ReadAssetIndex adds them back one at a time. An empty
    // dictionary writes nothing.
    foreach (KeyValuePair<string, PackageInfo> package in value.packages) WriteObject(1, package, 115, dest);
  }
  private static void WritePackageInfo(PackageInfo value, ProtoWriter dest)
  {
    // PackageType goes out as a varint in field 1, which ReadPackageInfo casts back.
    WriteVarint(1, (int)value.type, dest);
  }
  private static void WriteByteData(ByteData value, ProtoWriter dest)
  {
    // A null array leaves field 1 out, so the reader keeps whatever value the new instance holds.
    // An empty array still writes field 1 with a zero length.
    if (value.value == null) return;
    // The String wire type means length-delimited. WriteBytes supplies the length prefix followed
    // by the raw bytes.
    ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
    ProtoWriter.WriteBytes(value.value, dest);
  }
  private static void WriteInAppBundleData(InAppBundleData value, ProtoWriter dest) { }
  private static void WriteSpineSwitchableData(SpineSwitchableData value, ProtoWriter dest) { }
  private static void WriteSpineSwitchablePresetData(SpineSwitchablePresetData value, ProtoWriter dest) { }
  private static void WriteStringData(StringData value, ProtoWriter dest)
  {
    // A null string is left out, so StringData then reads back as a new instance with nothing set.
    WriteString(1, value.value, dest);
  }
  private static void WriteFloatData(FloatData value, ProtoWriter dest)
  {
    WriteSingle(1, value.value, dest);
  }
  private static void WriteVector2Data(Vector2Data value, ProtoWriter dest)
  {
    WriteSingle(1, value.x, dest);
    WriteSingle(2, value.y, dest);
  }
  /// <summary>
  /// Always writes four fixed 32-bit fields, 20 bytes in all, matching ReadQuaternionData's fields
  /// 1 to 4.
  /// </summary>
  private static void WriteQuaternionData(QuaternionData value, ProtoWriter dest)
  {
    WriteSingle(1, value.x, dest);
    WriteSingle(2, value.y, dest);
    WriteSingle(3, value.z, dest);
    WriteSingle(4, value.w, dest);
  }
  private static void WriteColor3Data(Color3Data value, ProtoWriter dest)
  {
    WriteSingle(1, value.r, dest);
    WriteSingle(2, value.g, dest);
    WriteSingle(3, value.b, dest);
  }
  private static void WriteColor4Data(Color4Data value, ProtoWriter dest)
  {
    WriteSingle(1, value.r, dest);
    WriteSingle(2, value.g, dest);
    WriteSingle(3, value.b, dest);
    WriteSingle(4, value.a, dest);
  }
  /// <summary>
  /// Framework.Data twin of the Sup.Data writer above. Each must keep the field numbers its own
  /// ReadTimeData overload expects.
  /// </summary>
  private static void WriteTimeData(Framework.Data.TimeData value, ProtoWriter dest)
  {
    WriteVarint(1, (int)value.type, dest);
    WriteVarint(2, value.value, dest);
  }
  private static void WriteTimeLength(Framework.Data.TimeLength value, ProtoWriter dest)
  {
    WriteVarint(1, (int)value.unit, dest);
    WriteSingle(2, value.length, dest);
  }
  private static void WriteOBWBehaviorModel(OBWBehaviorModel value, ProtoWriter dest) { }
  /// <summary>
  /// OBW models at keys 33 to 45 are nested under fields 133 to 145 before the name is written in
  /// field 1.
  /// </summary>
  private static void WriteOBWElementModel(OBWElementModel value, ProtoWriter dest)
  {
    WriteSubtype(value, dest);
    WriteString(1, value.name, dest);
  }
  private static void WriteAchievement(Achievement value, ProtoWriter dest) { }
  /// <summary>
  /// Each enum writer widens the value through int and puts it in field 1 as a varint.
  /// </summary>
  private static void WriteBoostType(BoostType value, ProtoWriter dest) { WriteVarint(1, (int)value, dest); }
  private static void WriteWheelType(WheelType value, ProtoWriter dest) { WriteVarint(1, (int)value, dest); }
  private static void WriteUpgradeType(UpgradeType value, ProtoWriter dest) { WriteVarint(1, (int)value, dest); }
  private static void WriteChunkType(ChunkType value, ProtoWriter dest) { WriteVarint(1, (int)value, dest); }
  private static void WriteTimeType(Sup.Data.TimeData.TimeType value, ProtoWriter dest) { WriteVarint(1, (int)value, dest); }
  private static void WriteCurrencyType(CurrencyType value, ProtoWriter dest) { WriteVarint(1, (int)value, dest); }
  private static void WriteCurrency(Currency value, ProtoWriter dest) { WriteVarint(1, (int)value, dest); }
  private static void WriteTimeUnit(TimeUnit value, ProtoWriter dest) { WriteVarint(1, (int)value, dest); }
  private static void WriteTutorialOpeningBehavior(TutorialOpeningBehavior value, ProtoWriter dest) { WriteVarint(1, (int)value, dest); }
  private static void WriteTutorialDisplaySide(TutorialDisplaySide value, ProtoWriter dest) { WriteVarint(1, (int)value, dest); }
  private static void WriteRaceType(RaceType value, ProtoWriter dest) { WriteVarint(1, (int)value, dest); }
  private static void WriteRaceObjective(RaceObjective value, ProtoWriter dest) { WriteVarint(1, (int)value, dest); }
  private static void WriteCardType(CardType value, ProtoWriter dest) { WriteVarint(1, (int)value, dest); }
  private static void WriteAI_TYPE(AI_TYPE value, ProtoWriter dest) { WriteVarint(1, (int)value, dest); }
  private static void WriteLeaderBoardOnEndBehaviour(LeaderBoardDefinitionData.LeaderBoardOnEndBehaviour value, ProtoWriter dest) { WriteVarint(1, (int)value, dest); }
  private static void WriteLeaderBoardUpdateScoreBehaviour(LeaderBoardDefinitionData.LeaderBoardUpdateScoreBehaviour value, ProtoWriter dest) { WriteVarint(1, (int)value, dest); }
  private static void WriteLeaderBoardScoreFormat(LeaderBoardDefinitionData.LeaderBoardScoreFormat value, ProtoWriter dest) { WriteVarint(1, (int)value, dest); }
  /// <summary>
  /// String pair: key in field 1 and value in field 2, each left out when null, as ReadKeyValuePair
  /// expects.
  /// </summary>
  private static void WriteKeyValuePair(KeyValuePair<string, string> value, ProtoWriter dest)
  {
    WriteString(1, value.Key, dest);
    WriteString(2, value.Value, dest);
  }
  /// <summary>
  /// PackageInfo pair: the value is nested in field 2 through key 81 and left out when null. Case
  /// 115 of Deserialize reads it back.
  /// </summary>
  private static void WriteKeyValuePair(KeyValuePair<string, PackageInfo> value, ProtoWriter dest)
  {
    WriteString(1, value.Key, dest);
    WriteObject(2, value.Value, 81, dest);
  }
  private static void WritePackageType(PackageType value, ProtoWriter dest) { WriteVarint(1, (int)value, dest); }
  private static void WriteTimeType(Framework.Data.TimeData.TimeType value, ProtoWriter dest) { WriteVarint(1, (int)value, dest); }
  private static void WriteOBWStretch(OBWStretch value, ProtoWriter dest) { WriteVarint(1, (int)value, dest); }
  private static void WriteOBWTextAlignment(OBWTextAlignment value, ProtoWriter dest) { WriteVarint(1, (int)value, dest); }
  private static void WriteOBWLabelEffect(OBWLabelEffect value, ProtoWriter dest) { WriteVarint(1, (int)value, dest); }
  private static void WriteOBWLabelVerticalAlign(OBWLabelVerticalAlign value, ProtoWriter dest) { WriteVarint(1, (int)value, dest); }
  private static void WriteOBWLabelOverflow(OBWLabelOverflow value, ProtoWriter dest) { WriteVarint(1, (int)value, dest); }
  private static void WriteOBWInputType(OBWInputType value, ProtoWriter dest) { WriteVarint(1, (int)value, dest); }
  private static void WriteOBWKeyboardType(OBWKeyboardType value, ProtoWriter dest) { WriteVarint(1, (int)value, dest); }
  private static void WriteOBWValidationType(OBWValidationType value, ProtoWriter dest) { WriteVarint(1, (int)value, dest); }
  private static void WriteOBWReturnKeyBehaviour(OBWReturnKeyBehaviour value, ProtoWriter dest) { WriteVarint(1, (int)value, dest); }
  private static void WriteOBWCameraMode(OBWCameraMode value, ProtoWriter dest) { WriteVarint(1, (int)value, dest); }
  private static void WriteOBWScrollMovement(OBWScrollMovement value, ProtoWriter dest) { WriteVarint(1, (int)value, dest); }
  private static void WriteOBWAnchorPoint(OBWAnchorPoint value, ProtoWriter dest) { WriteVarint(1, (int)value, dest); }
  private static void WriteOBWScrollBarDirection(OBWScrollBarDirection value, ProtoWriter dest) { WriteVarint(1, (int)value, dest); }

  /// <summary>
  /// Looks up the exact runtime type. A class further derived from a listed subtype writes no
  /// subtype field, and neither does the base type itself. Example: for a CarData the key is 2, so
  /// the nested message lands in field 102 and is written through key 2.
  /// </summary>
  private static void WriteSubtype(object value, ProtoWriter dest)
  {
    int key;
    if (subtypeKeys.TryGetValue(value.GetType(), out key)) WriteObject(100 + key, value, key, dest);
  }

  private static void WriteObject(int field, object value, int key, ProtoWriter dest)
  {
    // A null object writes nothing, not even the header, so on read the field is absent and the
    // target keeps its default.
    if (value == null) return;
    // WireType.String marks a length-delimited sub-message. ProtoWriter.WriteObject then writes
    // the length and the object's own fields through the given key.
    ProtoWriter.WriteFieldHeader(field, WireType.String, dest);
    ProtoWriter.WriteObject(value, key, dest);
  }

  private static void WriteString(int field, string value, ProtoWriter dest)
  {
    // A null string is left out, while an empty string is still written as a header with length 0.
    if (value == null) return;
    ProtoWriter.WriteFieldHeader(field, WireType.String, dest);
    ProtoWriter.WriteString(value, dest);
  }

  private static void WriteSingle(int field, float value, ProtoWriter dest)
  {
    // Floats are always written, including zero, as four little-endian bytes after a Fixed32
    // header, which the readers take back with ReadSingle.
    ProtoWriter.WriteFieldHeader(field, WireType.Fixed32, dest);
    ProtoWriter.WriteSingle(value, dest);
  }

  // int, long, byte and enum values give the same varint bytes when widened to long.
  private static void WriteVarint(int field, long value, ProtoWriter dest)
  {
    // WireType.Variant is protobuf-net's name for the varint wire type. WriteInt64 encodes the
    // long in it, so a negative value always takes ten bytes.
    ProtoWriter.WriteFieldHeader(field, WireType.Variant, dest);
    ProtoWriter.WriteInt64(value, dest);
  }
}
