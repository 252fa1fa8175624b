/*
 * Writes one value to a protobuf-net ProtoWriter by choosing a type-specific writer from an
 * integer key. protobuf-net calls the Serialize override with the key it holds for the value's
 * type. A single switch maps each key from 0 to 130 to one cast and one Write… call. The key and
 * the cast have to agree. The switch keeps no state of its own, and the only order it imposes is
 * that a key must reach it before anything is written for that value. Where several types share a
 * writer name, the cast in each case chooses which overload runs.
 */
using System.Collections.Generic;
using Framework.AssetManagement.Patch;
using Framework;
using Framework.Data;
using Framework.Core;
using Framework.SolvaRexWin;
using GameScripts;
using SolvaRexData;
using Sup;
using Framework.SocialManagement;
using Sup.Data;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtobufSerializer : TypeModel
{
  /// <summary>
  /// The result is only what the chosen writer puts into dest, since nothing is returned. The
  /// switch looks at the key alone, never at value.GetType(). For example, an object whose runtime
  /// type derives from OBWElementModel but which arrives with key 95 is still written by
  /// WriteOBWElementModel.
  /// </summary>
  protected override void Serialize(int key, object value, ProtoWriter dest)
  {
    // There is no default branch. A key below 0 or above 130 matches no case, so the method
    // returns without writing anything to dest and without throwing, and that value silently drops
    // out of the output.
    switch (key)
    {
    // A case number is correct only if the model gives out that same number for that same type.
    // For example, if cases 0 and 1 were swapped, an ABTestingData arriving with key 0 would be
    // cast to CharacterData. That cast throws InvalidCastException before a single byte is
    // written.
    case 0:
      // For a class type, a null value passes the cast unchanged and reaches the writer as null. A
      // value of an unrelated type throws InvalidCastException here instead.
      WriteABTestingData((Sup.Data.ABTestingData)value, dest);
      break;
    case 1:
      WriteCharacterData((Sup.Data.CharacterData)value, dest);
      break;
    case 2:
      WriteCarData((Sup.Data.CarData)value, dest);
      break;
    case 3:
      WriteStageKitData((Sup.Data.StageKitData)value, dest);
      break;
    case 4:
      WriteLevelEditorData((Sup.Data.LevelEditorData)value, dest);
      break;
    case 5:
      WritePopUpData((Sup.PopUpData)value, dest);
      break;
    case 6:
      WriteRoomData((Sup.Data.RoomData)value, dest);
      break;
    case 7:
      WriteSupGameData((Sup.Data.SupGameData)value, dest);
      break;
    case 8:
      WriteResourcesPackData((Sup.Data.ResourcesPackData)value, dest);
      break;
    case 9:
      WriteDailyLoginSerieData((Sup.Data.DailyLoginSerieData)value, dest);
      break;
    case 10:
      WriteTipsCategoryData((Sup.Data.TipsCategoryData)value, dest);
      break;
    case 11:
      WriteXpTableData((Sup.XpTableData)value, dest);
      break;
    // WriteTimeData has two overloads, chosen at compile time from the cast's static type. This
    // case picks the Sup.Data.TimeData one and key 92 picks the Framework.Data.TimeData one, so
    // the namespace in each cast decides which body runs.
    case 12:
      WriteTutorialData((Sup.TutorialData)value, dest);
      break;
    case 13:
      // Like the TimeData pair, key 62 binds the Sup.Data.TimeLength overload of WriteTimeLength
      // and key 93 binds the Framework.Data one.
      WriteRaceData((Sup.Data.RaceData)value, dest);
      break;
    case 14:
      WritePrizePoolData((Sup.Data.PrizePoolData)value, dest);
      break;
    case 15:
      WriteObjectiveData((Sup.Data.ObjectiveData)value, dest);
      break;
    case 16:
      WriteEventData((Sup.Data.EventData)value, dest);
      break;
    case 17:
      WriteEventSeriesData((Sup.Data.EventSeriesData)value, dest);
      break;
    case 18:
      WriteLeaderBoardRewardData((Sup.Data.LeaderBoardRewardData)value, dest);
      break;
    case 19:
      WriteLeaderBoardDefinitionData((Sup.Data.LeaderBoardDefinitionData)value, dest);
      break;
    case 20:
      WriteSpecialOfferData((Sup.Data.SpecialOfferData)value, dest);
      break;
    case 21:
      WriteChestData((Sup.Data.ChestData)value, dest);
      break;
    case 22:
      WriteGameModificatorData((GameScripts.GameModificatorData)value, dest);
      break;
    case 23:
      WriteChestCycleData((Sup.ChestCycleData)value, dest);
      break;
    case 24:
      WriteSoundData((Framework.Data.SoundData)value, dest);
      break;
    case 25:
      WriteAchievementData((Framework.Data.AchievementData)value, dest);
      break;
    case 26:
      WriteLocalizedStringData((Framework.Data.LocalizedStringData)value, dest);
      break;
    case 27:
      // Keys 27 to 32 each stand for a different closed GameDataReference<T>. They all call
      // WriteTypedGameDataReference, and the type argument in each cast fixes which version is
      // bound. A GameDataReference<CarData> sent with key 29 fails the cast to
      // GameDataReference<PrizePoolData>.
      WriteTypedGameDataReference((SolvaRexData.GameDataReference<GameScripts.GameModificatorData>)value, dest);
      break;
    case 28:
      WriteTypedGameDataReference((SolvaRexData.GameDataReference<Framework.Data.SoundData>)value, dest);
      break;
    case 29:
      WriteTypedGameDataReference((SolvaRexData.GameDataReference<Sup.Data.PrizePoolData>)value, dest);
      break;
    case 30:
      WriteTypedGameDataReference((SolvaRexData.GameDataReference<Sup.Data.CarData>)value, dest);
      break;
    case 31:
      WriteTypedGameDataReference((SolvaRexData.GameDataReference<Sup.Data.RaceData>)value, dest);
      break;
    case 32:
      WriteTypedGameDataReference((SolvaRexData.GameDataReference<Sup.Data.ChestData>)value, dest);
      break;
    case 33:
      // Keys 33 to 45 cover the OBW…Model types, each with its own writer. OBWBehaviorModel and
      // OBWElementModel have separate keys, 94 and 95, so a model is written field by field
      // according to whichever of these keys it arrives with.
      WriteOBWReferenceModel((Framework.SolvaRexWin.OBWReferenceModel)value, dest);
      break;
    case 34:
      WriteOBWSkeletonModel((Framework.SolvaRexWin.OBWSkeletonModel)value, dest);
      break;
    case 35:
      WriteOBWToggleModel((Framework.SolvaRexWin.OBWToggleModel)value, dest);
      break;
    case 36:
      WriteOBWContainerModel((Framework.SolvaRexWin.OBWContainerModel)value, dest);
      break;
    case 37:
      WriteOBWLabelModel((Framework.SolvaRexWin.OBWLabelModel)value, dest);
      break;
    case 38:
      WriteOBWEditTextModel((Framework.SolvaRexWin.OBWEditTextModel)value, dest);
      break;
    case 39:
      WriteOBWImageModel((Framework.SolvaRexWin.OBWImageModel)value, dest);
      break;
    case 40:
      WriteOBWProgressBarModel((Framework.SolvaRexWin.OBWProgressBarModel)value, dest);
      break;
    case 41:
      WriteOBWPrefabModel((Framework.SolvaRexWin.OBWPrefabModel)value, dest);
      break;
    case 42:
      WriteOBWButtonModel((Framework.SolvaRexWin.OBWButtonModel)value, dest);
      break;
    case 43:
      WriteOBWScrollAreaModel((Framework.SolvaRexWin.OBWScrollAreaModel)value, dest);
      break;
    case 44:
      WriteOBWScrollBarModel((Framework.SolvaRexWin.OBWScrollBarModel)value, dest);
      break;
    case 45:
      WriteOBWSpriteModel((Framework.SolvaRexWin.OBWSpriteModel)value, dest);
      break;
    case 46:
      WriteGameData((SolvaRexData.GameData)value, dest);
      break;
    case 47:
      WriteABTestingValue((Sup.Data.ABTestingValue)value, dest);
      break;
    case 48:
      WriteSceneAndDurationData((Sup.Data.SceneAndDurationData)value, dest);
      break;
    case 49:
      WriteWheelData((Sup.Data.WheelData)value, dest);
      break;
    case 50:
      WriteItrvlBoostData((Sup.Data.ItrvlBoostData)value, dest);
      break;
    case 51:
      WriteSkinData((Sup.Data.SkinData)value, dest);
      break;
    case 52:
      WriteStageData((Sup.Data.StageData)value, dest);
      break;
    case 53:
      WriteUpgradeData((Sup.Data.UpgradeData)value, dest);
      break;
    case 54:
      WritePerformanceModificatorData((Sup.Data.PerformanceModificatorData)value, dest);
      break;
    case 55:
      WriteStatData((Sup.Data.StatData)value, dest);
      break;
    case 56:
      WriteChunkCateg((Sup.Data.ChunkCateg)value, dest);
      break;
    case 57:
      WriteLevelChunkData((Sup.Data.LevelChunkData)value, dest);
      break;
    case 58:
      WriteTimeData((Sup.Data.TimeData)value, dest);
      break;
    case 59:
      WriteRewardData((Sup.Data.RewardData)value, dest);
      break;
    case 60:
      WriteRangedRewardData((Sup.Data.RangedRewardData)value, dest);
      break;
    case 61:
      WriteCurrencyPackData((Sup.Data.CurrencyPackData)value, dest);
      break;
    case 62:
      WriteTimeLength((Sup.Data.TimeLength)value, dest);
      break;
    case 63:
      WriteLootData((Sup.Data.LootData)value, dest);
      break;
    case 64:
      WriteCostData((Sup.Data.CostData)value, dest);
      break;
    case 65:
      WriteDailyLoginBonus((Sup.Data.DailyLoginBonus)value, dest);
      break;
    case 66:
      WriteTipsData((Sup.Data.TipsData)value, dest);
      break;
    case 67:
      WriteXpLevelData((Sup.XpLevelData)value, dest);
      break;
    case 68:
      WriteTutorialDialogData((Sup.TutorialDialogData)value, dest);
      break;
    case 69:
      WriteIntInterval((Sup.IntInterval)value, dest);
      break;
    case 70:
      WriteFloatInterval((Sup.FloatInterval)value, dest);
      break;
    case 71:
      WriteDecayData((Sup.DecayData)value, dest);
      break;
    case 72:
      WriteColor4BData((Sup.Color4BData)value, dest);
      break;
    case 73:
      WriteEventStageData((Sup.Data.EventStageData)value, dest);
      break;
    case 74:
      WriteAICarData((Sup.Data.AICarData)value, dest);
      break;
    case 75:
      // DrawFromPoolData and ChestCycleStepData are cast without a namespace: they lie in the
      // global namespace, which name lookup searches before the using directives at the top of the
      // file.
      WriteDrawFromPoolData((DrawFromPoolData)value, dest);
      break;
    case 76:
      WriteChestCycleStepData((ChestCycleStepData)value, dest);
      break;
    case 77:
      WriteVector3Data((Framework.Data.Vector3Data)value, dest);
      break;
    case 78:
      // The non-generic GameDataReference has a key of its own and goes to WriteGameDataReference.
      // That writer is separate from the typed writers behind keys 27 to 32.
      WriteGameDataReference((SolvaRexData.GameDataReference)value, dest);
      break;
    case 79:
      WriteIntData((Framework.Data.IntData)value, dest);
      break;
    case 80:
      WriteAssetIndex((Framework.AssetManagement.Patch.AssetIndex)value, dest);
      break;
    case 81:
      WritePackageInfo((Framework.AssetManagement.Patch.PackageInfo)value, dest);
      break;
    case 82:
      WriteByteData((Framework.Core.ByteData)value, dest);
      break;
    case 83:
      WriteInAppBundleData((Framework.Data.InAppBundleData)value, dest);
      break;
    case 84:
      WriteSpineSwitchableData((Framework.Data.SpineSwitchableData)value, dest);
      break;
    case 85:
      WriteSpineSwitchablePresetData((Framework.Data.SpineSwitchablePresetData)value, dest);
      break;
    case 86:
      WriteStringData((Framework.Data.StringData)value, dest);
      break;
    case 87:
      WriteFloatData((Framework.Data.FloatData)value, dest);
      break;
    case 88:
      WriteVector2Data((Framework.Data.Vector2Data)value, dest);
      break;
    case 89:
      WriteQuaternionData((Framework.Data.QuaternionData)value, dest);
      break;
    case 90:
      WriteColor3Data((Framework.Data.Color3Data)value, dest);
      break;
    case 91:
      WriteColor4Data((Framework.Data.Color4Data)value, dest);
      break;
    case 92:
      WriteTimeData((Framework.Data.TimeData)value, dest);
      break;
    case 93:
      WriteTimeLength((Framework.Data.TimeLength)value, dest);
      break;
    case 94:
      WriteOBWBehaviorModel((Framework.SolvaRexWin.OBWBehaviorModel)value, dest);
      break;
    case 95:
      WriteOBWElementModel((Framework.SolvaRexWin.OBWElementModel)value, dest);
      break;
    case 96:
      WriteAchievement((Framework.SocialManagement.Achievement)value, dest);
      break;
    case 97:
      WriteBoostType((Sup.Data.BoostType)value, dest);
      break;
    case 98:
      WriteWheelType((Sup.Data.WheelType)value, dest);
      break;
    case 99:
      WriteUpgradeType((Sup.Data.UpgradeType)value, dest);
      break;
    case 100:
      WriteChunkType((Sup.Data.ChunkType)value, dest);
      break;
    case 101:
      // WriteTimeType is overloaded on two nested types of the same name. This key binds
      // Sup.Data.TimeData.TimeType and key 117 binds Framework.Data.TimeData.TimeType.
      WriteTimeType((Sup.Data.TimeData.TimeType)value, dest);
      break;
    case 102:
      WriteCurrencyType((Sup.Data.CurrencyType)value, dest);
      break;
    case 103:
      WriteCurrency((Sup.Data.Currency)value, dest);
      break;
    case 104:
      WriteTimeUnit((Framework.Data.TimeUnit)value, dest);
      break;
    case 105:
      WriteTutorialOpeningBehavior((Sup.TutorialOpeningBehavior)value, dest);
      break;
    case 106:
      WriteTutorialDisplaySide((Sup.TutorialDisplaySide)value, dest);
      break;
    case 107:
      WriteRaceType((Sup.Data.RaceType)value, dest);
      break;
    case 108:
      WriteRaceObjective((Sup.Data.RaceObjective)value, dest);
      break;
    case 109:
      WriteCardType((Sup.Data.CardType)value, dest);
      break;
    case 110:
      WriteAI_TYPE((Sup.Data.AI_TYPE)value, dest);
      break;
    case 111:
      WriteLeaderBoardOnEndBehaviour((Sup.Data.LeaderBoardDefinitionData.LeaderBoardOnEndBehaviour)value, dest);
      break;
    case 112:
      WriteLeaderBoardUpdateScoreBehaviour((Sup.Data.LeaderBoardDefinitionData.LeaderBoardUpdateScoreBehaviour)value, dest);
      break;
    case 113:
      WriteLeaderBoardScoreFormat((Sup.Data.LeaderBoardDefinitionData.LeaderBoardScoreFormat)value, dest);
      break;
    case 114:
      // KeyValuePair is a struct, so this cast unboxes. A null value throws
      // NullReferenceException. A boxed pair with other type arguments, such as
      // KeyValuePair<string, object>, throws InvalidCastException. Only KeyValuePair<string,
      // string> gets through to this overload.
      WriteKeyValuePair((System.Collections.Generic.KeyValuePair<string, string>)value, dest);
      break;
    case 115:
      // This is the second WriteKeyValuePair overload, chosen by the PackageInfo type argument.
      // The pair is unboxed here, and its PackageInfo is handed to the writer as it is in the
      // pair.
      WriteKeyValuePair((System.Collections.Generic.KeyValuePair<string, Framework.AssetManagement.Patch.PackageInfo>)value, dest);
      break;
    case 116:
      WritePackageType((Framework.AssetManagement.Patch.PackageType)value, dest);
      break;
    case 117:
      WriteTimeType((Framework.Data.TimeData.TimeType)value, dest);
      break;
    case 118:
      WriteOBWStretch((Framework.SolvaRexWin.OBWStretch)value, dest);
      break;
    case 119:
      WriteOBWTextAlignment((Framework.SolvaRexWin.OBWTextAlignment)value, dest);
      break;
    case 120:
      WriteOBWLabelEffect((Framework.SolvaRexWin.OBWLabelEffect)value, dest);
      break;
    case 121:
      WriteOBWLabelVerticalAlign((Framework.SolvaRexWin.OBWLabelVerticalAlign)value, dest);
      break;
    case 122:
      WriteOBWLabelOverflow((Framework.SolvaRexWin.OBWLabelOverflow)value, dest);
      break;
    case 123:
      WriteOBWInputType((Framework.SolvaRexWin.OBWInputType)value, dest);
      break;
    case 124:
      WriteOBWKeyboardType((Framework.SolvaRexWin.OBWKeyboardType)value, dest);
      break;
    case 125:
      WriteOBWValidationType((Framework.SolvaRexWin.OBWValidationType)value, dest);
      break;
    case 126:
      WriteOBWReturnKeyBehaviour((Framework.SolvaRexWin.OBWReturnKeyBehaviour)value, dest);
      break;
    case 127:
      WriteOBWCameraMode((Framework.SolvaRexWin.OBWCameraMode)value, dest);
      break;
    case 128:
      WriteOBWScrollMovement((Framework.SolvaRexWin.OBWScrollMovement)value, dest);
      break;
    case 129:
      WriteOBWAnchorPoint((Framework.SolvaRexWin.OBWAnchorPoint)value, dest);
      break;
    case 130:
      // 130 is the highest key handled. A type that the model numbers 131 or above needs a new
      // case here; without one its values reach the switch, match nothing and are written as
      // nothing.
      WriteOBWScrollBarDirection((Framework.SolvaRexWin.OBWScrollBarDirection)value, dest);
      break;
    }
  }
}
