/*
 * Builds the table that maps each type this serializer handles to an integer slot, so the partial
 * ProtobufSerializer, a protobuf-net TypeModel, can go from a runtime Type to the number its
 * handling is registered under. The table is filled once, in the static constructor. It holds 131
 * entries, and their slot numbers run from 46 to 130 with no gaps. Several types share a slot:
 * data subtypes and widget models use their base type's number, and closed GameDataReference types
 * use the non-generic one's. Keys are exact Type objects, so looking up a type that is not itself
 * listed finds nothing, even when its base type is listed.
 */
using System.Collections.Generic;
using ProtoBuf.Meta;

public sealed partial class ProtobufSerializer : TypeModel
{
    /// <summary>
    /// Runs once, before the first use of ProtobufSerializer, so the table is complete before any
    /// member can read it. Dictionary.Add throws on a repeated key, so listing one type twice would
    /// make this constructor fail, and every later use of the class would get a
    /// TypeInitializationException.
    /// </summary>
    static ProtobufSerializer()
    {
        // The capacity of 131 equals the number of Add calls below, so the dictionary fills
        // without resizing. Going past it only costs a resize, not correctness.
        knownTypes = new Dictionary<System.Type, int>(131);
        // Subtypes of the shared game data base all map to 46, the slot of SolvaRexData.GameData,
        // so they are written through the base type's slot. Giving one of them its own number here
        // would change which slot handles it.
        knownTypes.Add(typeof(Sup.Data.ABTestingData), 46);
        knownTypes.Add(typeof(Sup.Data.CharacterData), 46);
        knownTypes.Add(typeof(Sup.Data.CarData), 46);
        knownTypes.Add(typeof(Sup.Data.StageKitData), 46);
        knownTypes.Add(typeof(Sup.Data.LevelEditorData), 46);
        knownTypes.Add(typeof(Sup.PopUpData), 46);
        knownTypes.Add(typeof(Sup.Data.RoomData), 46);
        knownTypes.Add(typeof(Sup.Data.SupGameData), 46);
        knownTypes.Add(typeof(Sup.Data.ResourcesPackData), 46);
        knownTypes.Add(typeof(Sup.Data.DailyLoginSerieData), 46);
        knownTypes.Add(typeof(Sup.Data.TipsCategoryData), 46);
        knownTypes.Add(typeof(Sup.XpTableData), 46);
        knownTypes.Add(typeof(Sup.TutorialData), 46);
        knownTypes.Add(typeof(Sup.Data.RaceData), 46);
        knownTypes.Add(typeof(Sup.Data.PrizePoolData), 46);
        knownTypes.Add(typeof(Sup.Data.ObjectiveData), 46);
        knownTypes.Add(typeof(Sup.Data.EventData), 46);
        knownTypes.Add(typeof(Sup.Data.EventSeriesData), 46);
        knownTypes.Add(typeof(Sup.Data.LeaderBoardRewardData), 46);
        knownTypes.Add(typeof(Sup.Data.LeaderBoardDefinitionData), 46);
        knownTypes.Add(typeof(Sup.Data.SpecialOfferData), 46);
        knownTypes.Add(typeof(Sup.Data.ChestData), 46);
        // GameModificatorData and the three Framework.Data types after it sit in other namespaces
        // but still take slot 46. What puts a type on the shared slot is being listed here, not
        // its namespace.
        knownTypes.Add(typeof(GameScripts.GameModificatorData), 46);
        knownTypes.Add(typeof(Sup.ChestCycleData), 46);
        knownTypes.Add(typeof(Framework.Data.SoundData), 46);
        knownTypes.Add(typeof(Framework.Data.AchievementData), 46);
        knownTypes.Add(typeof(Framework.Data.LocalizedStringData), 46);
        // Closed generic references share slot 78 with the non-generic GameDataReference entry
        // below. Each closed type used in the data needs its own line, because a dictionary lookup
        // on one closed generic type never matches another.
        knownTypes.Add(typeof(SolvaRexData.GameDataReference<GameScripts.GameModificatorData>), 78);
        knownTypes.Add(typeof(SolvaRexData.GameDataReference<Framework.Data.SoundData>), 78);
        knownTypes.Add(typeof(SolvaRexData.GameDataReference<Sup.Data.PrizePoolData>), 78);
        knownTypes.Add(typeof(SolvaRexData.GameDataReference<Sup.Data.CarData>), 78);
        knownTypes.Add(typeof(SolvaRexData.GameDataReference<Sup.Data.RaceData>), 78);
        knownTypes.Add(typeof(SolvaRexData.GameDataReference<Sup.Data.ChestData>), 78);
        // The thirteen OBW widget model types below all take 95, the number OBWElementModel gets
        // further down. A lookup for any of them returns that element slot, not a slot of their
        // own.
        knownTypes.Add(typeof(Framework.SolvaRexWin.OBWReferenceModel), 95);
        knownTypes.Add(typeof(Framework.SolvaRexWin.OBWSkeletonModel), 95);
        knownTypes.Add(typeof(Framework.SolvaRexWin.OBWToggleModel), 95);
        knownTypes.Add(typeof(Framework.SolvaRexWin.OBWContainerModel), 95);
        knownTypes.Add(typeof(Framework.SolvaRexWin.OBWLabelModel), 95);
        knownTypes.Add(typeof(Framework.SolvaRexWin.OBWEditTextModel), 95);
        knownTypes.Add(typeof(Framework.SolvaRexWin.OBWImageModel), 95);
        knownTypes.Add(typeof(Framework.SolvaRexWin.OBWProgressBarModel), 95);
        knownTypes.Add(typeof(Framework.SolvaRexWin.OBWPrefabModel), 95);
        knownTypes.Add(typeof(Framework.SolvaRexWin.OBWButtonModel), 95);
        knownTypes.Add(typeof(Framework.SolvaRexWin.OBWScrollAreaModel), 95);
        knownTypes.Add(typeof(Framework.SolvaRexWin.OBWScrollBarModel), 95);
        knownTypes.Add(typeof(Framework.SolvaRexWin.OBWSpriteModel), 95);
        // From here on each type gets a distinct number, counting up by one from 46. The shared
        // values used above must agree with the numbers set here: GameData at 46,
        // GameDataReference at 78 and OBWElementModel at 95.
        knownTypes.Add(typeof(SolvaRexData.GameData), 46);
        knownTypes.Add(typeof(Sup.Data.ABTestingValue), 47);
        knownTypes.Add(typeof(Sup.Data.SceneAndDurationData), 48);
        knownTypes.Add(typeof(Sup.Data.WheelData), 49);
        knownTypes.Add(typeof(Sup.Data.ItrvlBoostData), 50);
        knownTypes.Add(typeof(Sup.Data.SkinData), 51);
        knownTypes.Add(typeof(Sup.Data.StageData), 52);
        knownTypes.Add(typeof(Sup.Data.UpgradeData), 53);
        knownTypes.Add(typeof(Sup.Data.PerformanceModificatorData), 54);
        knownTypes.Add(typeof(Sup.Data.StatData), 55);
        knownTypes.Add(typeof(Sup.Data.ChunkCateg), 56);
        knownTypes.Add(typeof(Sup.Data.LevelChunkData), 57);
        // Sup.Data.TimeData at 58 and Framework.Data.TimeData at 92 are distinct types, so their
        // shared simple name causes no collision. The same holds for the two TimeLength types at
        // 62 and 93 and their nested TimeType types at 101 and 117.
        knownTypes.Add(typeof(Sup.Data.TimeData), 58);
        knownTypes.Add(typeof(Sup.Data.RewardData), 59);
        knownTypes.Add(typeof(Sup.Data.RangedRewardData), 60);
        knownTypes.Add(typeof(Sup.Data.CurrencyPackData), 61);
        knownTypes.Add(typeof(Sup.Data.TimeLength), 62);
        knownTypes.Add(typeof(Sup.Data.LootData), 63);
        knownTypes.Add(typeof(Sup.Data.CostData), 64);
        knownTypes.Add(typeof(Sup.Data.DailyLoginBonus), 65);
        knownTypes.Add(typeof(Sup.Data.TipsData), 66);
        knownTypes.Add(typeof(Sup.XpLevelData), 67);
        knownTypes.Add(typeof(Sup.TutorialDialogData), 68);
        knownTypes.Add(typeof(Sup.IntInterval), 69);
        knownTypes.Add(typeof(Sup.FloatInterval), 70);
        knownTypes.Add(typeof(Sup.DecayData), 71);
        knownTypes.Add(typeof(Sup.Color4BData), 72);
        knownTypes.Add(typeof(Sup.Data.EventStageData), 73);
        knownTypes.Add(typeof(Sup.Data.AICarData), 74);
        knownTypes.Add(typeof(DrawFromPoolData), 75);
        knownTypes.Add(typeof(ChestCycleStepData), 76);
        knownTypes.Add(typeof(Framework.Data.Vector3Data), 77);
        // The six closed GameDataReference types listed above also map to 78. Renumbering this
        // entry alone would split the reference types across two slots.
        knownTypes.Add(typeof(SolvaRexData.GameDataReference), 78);
        knownTypes.Add(typeof(Framework.Data.IntData), 79);
        knownTypes.Add(typeof(Framework.AssetManagement.Patch.AssetIndex), 80);
        knownTypes.Add(typeof(Framework.AssetManagement.Patch.PackageInfo), 81);
        knownTypes.Add(typeof(Framework.Core.ByteData), 82);
        knownTypes.Add(typeof(Framework.Data.InAppBundleData), 83);
        knownTypes.Add(typeof(Framework.Data.SpineSwitchableData), 84);
        knownTypes.Add(typeof(Framework.Data.SpineSwitchablePresetData), 85);
        knownTypes.Add(typeof(Framework.Data.StringData), 86);
        knownTypes.Add(typeof(Framework.Data.FloatData), 87);
        knownTypes.Add(typeof(Framework.Data.Vector2Data), 88);
        knownTypes.Add(typeof(Framework.Data.QuaternionData), 89);
        knownTypes.Add(typeof(Framework.Data.Color3Data), 90);
        knownTypes.Add(typeof(Framework.Data.Color4Data), 91);
        knownTypes.Add(typeof(Framework.Data.TimeData), 92);
        knownTypes.Add(typeof(Framework.Data.TimeLength), 93);
        // OBWBehaviorModel keeps its own slot, 94, and is not folded into the element slot the way
        // the OBW widget models above are.
        knownTypes.Add(typeof(Framework.SolvaRexWin.OBWBehaviorModel), 94);
        // Thirteen OBW model entries above point at this number. Changing it here without changing
        // them would leave their lookups pointing at a different slot than this base type.
        knownTypes.Add(typeof(Framework.SolvaRexWin.OBWElementModel), 95);
        knownTypes.Add(typeof(Framework.SocialManagement.Achievement), 96);
        knownTypes.Add(typeof(Sup.Data.BoostType), 97);
        knownTypes.Add(typeof(Sup.Data.WheelType), 98);
        knownTypes.Add(typeof(Sup.Data.UpgradeType), 99);
        knownTypes.Add(typeof(Sup.Data.ChunkType), 100);
        knownTypes.Add(typeof(Sup.Data.TimeData.TimeType), 101);
        knownTypes.Add(typeof(Sup.Data.CurrencyType), 102);
        knownTypes.Add(typeof(Sup.Data.Currency), 103);
        knownTypes.Add(typeof(Framework.Data.TimeUnit), 104);
        knownTypes.Add(typeof(Sup.TutorialOpeningBehavior), 105);
        knownTypes.Add(typeof(Sup.TutorialDisplaySide), 106);
        knownTypes.Add(typeof(Sup.Data.RaceType), 107);
        knownTypes.Add(typeof(Sup.Data.RaceObjective), 108);
        knownTypes.Add(typeof(Sup.Data.CardType), 109);
        knownTypes.Add(typeof(Sup.Data.AI_TYPE), 110);
        knownTypes.Add(typeof(Sup.Data.LeaderBoardDefinitionData.LeaderBoardOnEndBehaviour), 111);
        knownTypes.Add(typeof(Sup.Data.LeaderBoardDefinitionData.LeaderBoardUpdateScoreBehaviour), 112);
        knownTypes.Add(typeof(Sup.Data.LeaderBoardDefinitionData.LeaderBoardScoreFormat), 113);
        // The KeyValuePair instantiations are listed one by one because each closed pair type is a
        // separate dictionary key. A map with other key or value types would need its own entry
        // and slot.
        // This pair type, with string key and value, takes slot 114, and the pair holding
        // PackageInfo takes 115.
        knownTypes.Add(typeof(System.Collections.Generic.KeyValuePair<string, string>), 114);
        // Slot 115 is separate from PackageInfo's own 81, because the pair type and its value type
        // are different keys and both are listed.
        knownTypes.Add(typeof(System.Collections.Generic.KeyValuePair<string, Framework.AssetManagement.Patch.PackageInfo>), 115);
        knownTypes.Add(typeof(Framework.AssetManagement.Patch.PackageType), 116);
        knownTypes.Add(typeof(Framework.Data.TimeData.TimeType), 117);
        knownTypes.Add(typeof(Framework.SolvaRexWin.OBWStretch), 118);
        knownTypes.Add(typeof(Framework.SolvaRexWin.OBWTextAlignment), 119);
        knownTypes.Add(typeof(Framework.SolvaRexWin.OBWLabelEffect), 120);
        knownTypes.Add(typeof(Framework.SolvaRexWin.OBWLabelVerticalAlign), 121);
        knownTypes.Add(typeof(Framework.SolvaRexWin.OBWLabelOverflow), 122);
        knownTypes.Add(typeof(Framework.SolvaRexWin.OBWInputType), 123);
        knownTypes.Add(typeof(Framework.SolvaRexWin.OBWKeyboardType), 124);
        knownTypes.Add(typeof(Framework.SolvaRexWin.OBWValidationType), 125);
        knownTypes.Add(typeof(Framework.SolvaRexWin.OBWReturnKeyBehaviour), 126);
        knownTypes.Add(typeof(Framework.SolvaRexWin.OBWCameraMode), 127);
        knownTypes.Add(typeof(Framework.SolvaRexWin.OBWScrollMovement), 128);
        knownTypes.Add(typeof(Framework.SolvaRexWin.OBWAnchorPoint), 129);
        // 130 is the highest number in the table. Adding one more entry with 131 keeps the numbers
        // contiguous, but the capacity set above would then be one short and the dictionary would
        // grow once.
        knownTypes.Add(typeof(Framework.SolvaRexWin.OBWScrollBarDirection), 130);
    }
}
