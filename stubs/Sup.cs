// Stands in for the game's own data types (the game's assembly), with only what the serializer names.
namespace Sup
{
  public class PopUpData : SolvaRexData.GameData { }
  public class XpTableData : SolvaRexData.GameData { }
  public class TutorialData : SolvaRexData.GameData { }
  public class ChestCycleData : SolvaRexData.GameData { }
  public class XpLevelData { }
  public class TutorialDialogData { }
  public class DecayData { }

  public class IntInterval
  {
    public int min, max;
  }

  public class FloatInterval
  {
    public float min, max;
  }

  public class Color4BData
  {
    public byte r, g, b, a;
  }

  public enum TutorialOpeningBehavior { }
  public enum TutorialDisplaySide { }
}

namespace Sup.Data
{
  public class ABTestingData : SolvaRexData.GameData { }
  public class CharacterData : SolvaRexData.GameData { }
  public class CarData : SolvaRexData.GameData { }
  public class StageKitData : SolvaRexData.GameData { }
  public class LevelEditorData : SolvaRexData.GameData { }
  public class RoomData : SolvaRexData.GameData { }
  public class SupGameData : SolvaRexData.GameData { }
  public class ResourcesPackData : SolvaRexData.GameData { }
  public class DailyLoginSerieData : SolvaRexData.GameData { }
  public class TipsCategoryData : SolvaRexData.GameData { }
  public class RaceData : SolvaRexData.GameData { }
  public class PrizePoolData : SolvaRexData.GameData { }
  public class ObjectiveData : SolvaRexData.GameData { }
  public class EventData : SolvaRexData.GameData { }
  public class EventSeriesData : SolvaRexData.GameData { }
  public class LeaderBoardRewardData : SolvaRexData.GameData { }
  public class SpecialOfferData : SolvaRexData.GameData { }
  public class ChestData : SolvaRexData.GameData { }

  public class LeaderBoardDefinitionData : SolvaRexData.GameData
  {
    public enum LeaderBoardOnEndBehaviour { }
    public enum LeaderBoardUpdateScoreBehaviour { }
    public enum LeaderBoardScoreFormat { }
  }

  public class ABTestingValue { }
  public class WheelData { }
  public class ItrvlBoostData { }
  public class SkinData { }
  public class StageData { }
  public class UpgradeData { }
  public class PerformanceModificatorData { }
  public class StatData { }
  public class ChunkCateg { }
  public class LevelChunkData { }
  public class RewardData { }
  public class RangedRewardData { }
  public class CurrencyPackData { }
  public class LootData { }
  public class CostData { }
  public class DailyLoginBonus { }
  public class TipsData { }
  public class EventStageData { }
  public class AICarData { }

  public class SceneAndDurationData
  {
    public string scene;
    public float duration;
  }

  public class TimeData
  {
    public enum TimeType { }

    public TimeType type;
    public long value;
  }

  public class TimeLength
  {
    public Framework.Data.TimeUnit unit;
    public float length;
  }

  public enum BoostType { }
  public enum WheelType { }
  public enum UpgradeType { }
  public enum ChunkType { }
  public enum CurrencyType { }
  public enum Currency { }
  public enum RaceType { }
  public enum RaceObjective { }
  public enum CardType { }
  public enum AI_TYPE { }
}
