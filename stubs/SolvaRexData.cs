// Stands in for the game's own data types (the game's assembly), with only what the serializer names.
namespace SolvaRexData
{
  public class GameData
  {
    public string id;
  }

  public class GameDataReference
  {
    public string id;
  }

  public class GameDataReference<T> : GameDataReference { }
}

namespace GameScripts
{
  public class GameModificatorData : SolvaRexData.GameData { }
}

public class DrawFromPoolData { }
public class ChestCycleStepData { }
