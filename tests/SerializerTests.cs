/*
 * Tests a ProtobufSerializer model by writing stub game types to a MemoryStream and reading them
 * back, mostly through RoundTrip, then checking the concrete type and field values. The subtype
 * tests write a derived object and read it back as its base type, so the bytes alone must carry
 * which subtype it was. The last two tests skip RoundTrip: one drives protobuf-net's ProtoWriter
 * by hand with a chosen subtype key, and the other feeds hand-built bytes to Deserialize. xUnit
 * makes a new test class instance for each test, so each test gets its own model.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Framework.AssetManagement.Patch;
using Framework.Core;
using Framework.Data;
using Framework.SolvaRexWin;
using ProtoBuf;
using SolvaRexData;
using Sup;
using Sup.Data;
using Xunit;

public class SerializerTests
{
  private readonly ProtobufSerializer model = new ProtobufSerializer();

  /// <summary>
  /// Serialize leaves the stream at its end, so the position is reset to 0 before reading, or
  /// Deserialize would find no bytes. Passing null as the existing value makes Deserialize build a
  /// new object of type T.
  /// </summary>
  private T RoundTrip<T>(object value)
  {
    var stream = new MemoryStream();
    model.Serialize(stream, value);
    stream.Position = 0;
    return (T)model.Deserialize(stream, null, typeof(T));
  }

  [Fact]
  public void GameDataSubtypesReadBackAsThemselves()
  {
    // The value is read back as GameData, so passing here means the CarData and SoundData subtypes
    // were recorded in the bytes.
    var car = RoundTrip<GameData>(new CarData { id = "car-7" });
    var sound = RoundTrip<GameData>(new SoundData { id = "horn" });
    Assert.IsType<CarData>(car);
    Assert.Equal("car-7", car.id);
    Assert.IsType<SoundData>(sound);
    Assert.Equal("horn", sound.id);
  }

  [Fact]
  public void GameDataReferencesKeepTheirTypes()
  {
    var typed = RoundTrip<GameDataReference>(new GameDataReference<CarData> { id = "car-7" });
    var plain = RoundTrip<GameDataReference>(new GameDataReference { id = "any" });
    Assert.IsType<GameDataReference<CarData>>(typed);
    Assert.Equal("car-7", typed.id);
    Assert.IsType<GameDataReference>(plain);
    Assert.Equal("any", plain.id);
  }

  [Fact]
  public void ElementModelsKeepTheirTypes()
  {
    var label = RoundTrip<OBWElementModel>(new OBWLabelModel { name = "title" });
    var button = RoundTrip<OBWElementModel>(new OBWButtonModel { name = "ok" });
    Assert.IsType<OBWLabelModel>(label);
    Assert.Equal("title", label.name);
    Assert.IsType<OBWButtonModel>(button);
    Assert.Equal("ok", button.name);
  }

  [Fact]
  public void AssetIndexKeepsItsPackages()
  {
    var index = new AssetIndex();
    // The enum has no members, so 1 and 2 are unnamed values; using two different ones shows that
    // each key keeps its own entry.
    index.packages.Add("a", new PackageInfo { type = (PackageType)1 });
    index.packages.Add("b", new PackageInfo { type = (PackageType)2 });
    var read = RoundTrip<AssetIndex>(index);
    Assert.Equal(2, read.packages.Count);
    Assert.Equal((PackageType)1, read.packages["a"].type);
    Assert.Equal((PackageType)2, read.packages["b"].type);
  }

  [Fact]
  public void ValueTypesReadBackEqual()
  {
    // 1.5, -2 and 3.25 are exact in float, so exact equality holds after the round trip; the
    // negative interval minimum covers signed ints.
    var vector = RoundTrip<Vector3Data>(new Vector3Data { x = 1.5f, y = -2f, z = 3.25f });
    var length = RoundTrip<Framework.Data.TimeLength>(new Framework.Data.TimeLength { unit = (TimeUnit)3, length = 0.5f });
    var interval = RoundTrip<IntInterval>(new IntInterval { min = -4, max = 9 });
    var bytes = RoundTrip<ByteData>(new ByteData { value = new byte[] { 0, 255, 7 } });
    Assert.Equal(new[] { 1.5f, -2f, 3.25f }, new[] { vector.x, vector.y, vector.z });
    Assert.Equal((TimeUnit)3, length.unit);
    Assert.Equal(0.5f, length.length);
    Assert.Equal(-4, interval.min);
    Assert.Equal(9, interval.max);
    Assert.Equal(new byte[] { 0, 255, 7 }, bytes.value);
  }

  [Fact]
  public void RootEnumAndPairReadBackEqual()
  {
    // The enum is written as the root value itself, with no wrapping class.
    Assert.Equal((CurrencyType)5, RoundTrip<CurrencyType>((CurrencyType)5));
    var pair = new KeyValuePair<string, string>("key", "value");
    Assert.Equal(pair, RoundTrip<KeyValuePair<string, string>>(pair));
  }

  [Fact]
  public void OnlyModelTypesAreDefined()
  {
    Assert.True(model.IsDefined(typeof(CarData)));
    Assert.True(model.IsDefined(typeof(Vector3Data)));
    Assert.False(model.IsDefined(typeof(SerializerTests)));
    // Writing an object of a type the model does not define throws rather than writing nothing.
    Assert.Throws<InvalidOperationException>(() => model.Serialize(new MemoryStream(), this));
  }

  [Fact]
  public void SerializeSwitchCastsAndIgnoresUnknownKeys()
  {
    var stream = new MemoryStream();
    using (var writer = ProtoWriter.Create(stream, model, null))
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      // Key 77 picks a branch that casts the object to a type CarData is not, so the write fails
      // with a cast error.
      Assert.Throws<InvalidCastException>(() => ProtoWriter.WriteObject(new CarData(), 77, writer));
    }
    stream = new MemoryStream();
    using (var writer = ProtoWriter.Create(stream, model, null))
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      // Key 500 matches no branch, so no body is written; the field header and its zero length
      // make 0x0A, 0x00, since (1 << 3) | 2 = 0x0A.
      ProtoWriter.WriteObject(new CarData(), 500, writer);
      // Close is called so the writer's bytes reach the stream before ToArray reads it.
      writer.Close();
    }
    Assert.Equal(new byte[] { 0x0A, 0x00 }, stream.ToArray());
  }

  [Fact]
  public void ReadingSkipsUnknownFieldsAndKeepsNullStrings()
  {
    // field 9 = 5, then field 133 (an element model's subtype slot) as an empty message, then id "a"
    var bytes = new byte[] { 0x48, 0x05, 0xAA, 0x08, 0x00, 0x0A, 0x01, 0x61 };
    // The varint 0xAA 0x08 decodes to 0x2A + (0x08 << 7) = 1066, which is (133 << 3) | 2, a
    // length-delimited field 133 followed by length 0.
    var read = (GameData)model.Deserialize(new MemoryStream(bytes), null, typeof(GameData));
    // An exact type check, so the unknown field 133 must not turn the result into a subtype.
    Assert.IsType<GameData>(read);
    Assert.Equal("a", read.id);
    // An unset id stays null after the round trip and does not come back as an empty string.
    Assert.Null(RoundTrip<GameData>(new GameData()).id);
  }
}
