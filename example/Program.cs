/*
 * Shows a caller's whole path with the library. It builds a one-line track and wraps it in a
 * FullTrackzTriz, then records a three-sample lap, makes it a time-attack session's best lap, and
 * makes a result that holds that session. The session and the result are serialized one after the
 * other into one file with BinaryFormatter. They are then read back in the same order, and the
 * loaded values are printed.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using ZzzzZzz;

// A caller's part: build a track, record a lap, keep it in a session and a result, save both and load them back.
string file = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "zzzzzzz-example.bin");

var line = new LinCoz();
// Four points: X is 0, 10, 20, 30, Y stays 0, Z is 0, 2, 4, 6, and the lap percent is 0, 25, 50,
// 75.
for (int i = 0; i < 4; i++) line.DoToz(i * 10f, 0f, i * 2f, i * 25);
var track = new FullTrackz { FName = "Ring", Nomz = 3 };
track.MasKoz.Add(line);
var triz = new FullTrackzTriz(track);
// The triangle track shares the track's line list, so this prints "track: Ring, 4 points".
Console.WriteLine("track: " + triz.FName + ", " + triz.MasKoz[0].MaToz.Count + " points");

var lap = new HLz { Tiz = 61.234, Caz = new Машины() };
for (int i = 0; i < 3; i++)
{
    // The lap tests expect a saved lap's speed to come back rounded to two places and its time to
    // four, and values such as 100.123 and 0.51234 exercise that.
    var sample = new MTz { Sz = 100.123f + i, Tiz = i * 0.51234 };
    sample.Parz.X_Center = i * 10f;
    sample.Parz.X_CameraLocation = i * 10f - 3.5f;
    lap.MMTz.Add(sample);
}

var session = new TememetriaTrack { Tipz = TememetriaTrack.TmType.TimeAttack, userNick = "Driver", Трасса = track.Nomz, ЛучшийКруг = lap };
var result = new Результат { НомерТрассы = track.Nomz, tememetriaTrack = session };
result.ВременаПроеханныхКруговz.Add(new Результат.LapResult { fВремяКруга = "62.5" });
// Tiz.ToString() uses the current culture, so this text reads "61.234" in some cultures and
// "61,234" in others.
result.ВременаПроеханныхКруговz.Add(new Результат.LapResult { fВремяКруга = lap.Tiz.ToString() });

var formatter = new BinaryFormatter();
using (var stream = File.Create(file))
{
    // Both objects go into one stream back to back, and they must be read in this same order;
    // swapping either pair makes the casts below throw InvalidCastException.
    formatter.Serialize(stream, session);
    formatter.Serialize(stream, result);
}

TememetriaTrack loadedSession;
Результат loadedResult;
using (var stream = File.OpenRead(file))
{
    loadedSession = (TememetriaTrack)formatter.Deserialize(stream);
    loadedResult = (Результат)formatter.Deserialize(stream);
}

Console.WriteLine("saved to " + file);
// TipRz is derived from Tipz, and TimeAttack gives ByTime. The nick comes back decoded as
// "Driver".
Console.WriteLine("session: " + loadedSession.Tipz + ", ranked " + loadedSession.TipRz + ", nick " + loadedSession.userNick);
// Only the best lap is read back here, since the session tests expect МассивТелеметрийКругов to
// load as null.
foreach (MTz sample in loadedSession.ЛучшийКруг.MMTz)
    Console.WriteLine("sample: speed " + sample.Sz + ", time " + sample.Tiz + ", camera x " + sample.Parz.X_CameraLocation);
Console.WriteLine("result: track " + loadedResult.НомерТрассы + ", laps " + string.Join(" ", loadedResult.ВременаПроеханныхКруговz.ConvertAll(l => l.fВремяКруга)));
