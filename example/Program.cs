using System;
using System.IO;

// Writes a CarData whose id is the first argument, prints the bytes, and reads them back as GameData.
var model = new ProtobufSerializer();
var stream = new MemoryStream();
model.Serialize(stream, new Sup.Data.CarData { id = args.Length > 0 ? args[0] : "car-7" });
Console.WriteLine(BitConverter.ToString(stream.ToArray()));
stream.Position = 0;
var data = (SolvaRexData.GameData)model.Deserialize(stream, null, typeof(SolvaRexData.GameData));
Console.WriteLine($"{data.GetType()} with id {data.id}");
