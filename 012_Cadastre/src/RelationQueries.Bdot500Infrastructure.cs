/*
 * Compares two cadastral object instances of the same kind and turns each reported difference into
 * a ReferenceRecord. It handles buildings, fences, communication objects and sport and recreation
 * objects. Each method first relays what CompareBdot500Objects finds, then runs CompareValues over
 * one kind-specific property after another. Every record gets the same identifiers, description
 * and object references; only the note, reference and key change per difference. The methods are
 * iterators, so no comparison runs until the result is enumerated. Records come out in the fixed
 * order of the comparison blocks.
 */
using GMLLib2.BDOT500;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection.Emit;
using System.Xml.XPath;
using App.Strings;
namespace Cadastre
{
    public static partial class RelationQueries
    {   
        /// <summary>
        /// Extension entry point for buildings. It yields the shared-attribute differences first,
        /// then geometry, then building kind. Example: two shared differences and one geometry
        /// difference give three records, in that order, with no record for kind.
        /// </summary>
        public static IEnumerable<ReferenceRecord> CompareBuildings(this OT_Budowle first, OT_Budowle second)
        {
            // The label is taken once per enumeration and stamped on every record this method
            // yields, so all rows of one comparison share it.
            string NazwaRodzajuObiekty = StringDecoder.Text264();
            // The null-conditional chain gives a null identifier when either object or its IdIIP
            // is missing, and the comparison still goes on with that null; the same holds for the
            // second object on the next line.
            string LokalnyIdBudowli = first?.IdIIP?.LokalnyId;
            string LokalnyIdBudowliPom = second?.IdIIP?.LokalnyId;

            // For this block only, the note comes from the item itself rather than a fixed label,
            // because the shared comparison describes which attribute differed.
            foreach (var item in  RelationQueries.CompareBdot500Objects(first , second))
            {
                // Payload and Tag hold the compared objects themselves, so a consumer can return
                // from a record to both sides without looking them up again.
                yield return new ReferenceRecord
                {
                    Name = LokalnyIdBudowli,
                    ShortName = LokalnyIdBudowliPom, 
                    Description = NazwaRodzajuObiekty , 
                    Note = item.Note , 
                    Reference = item.Reference , 
                    Key = item.Key ,
                    Payload=first,
                    Tag=second
                };
            }

            // Any null object turns into a null geometry here, and whatever CompareValues yields
            // for that case becomes records under the geometry note.
            foreach (var item in RelationQueries.CompareValues(first?.Geometria, second?.Geometria))
            {
                yield return new ReferenceRecord
                {
                    Name = LokalnyIdBudowli,
                    ShortName = LokalnyIdBudowliPom,
                    Description = NazwaRodzajuObiekty,
                    Note = StringDecoder.Text68(),
                    Reference=item.Reference,
                    Key = item.Key,
                    Payload = first,
                    Tag = second
                };
            }


            //sprawdzenie RodzajObiektu
            foreach (var item in RelationQueries.CompareValues(first?.RodzajBudowli, second?.RodzajBudowli))
            {
                // Each record from the kind comparison is tagged with its own fixed note, which
                // sets these rows apart from geometry rows that share the same identifiers.
                yield return new ReferenceRecord
                {
                    Name = LokalnyIdBudowli,
                    ShortName = LokalnyIdBudowliPom,
                    Description = NazwaRodzajuObiekty,
                    Note = StringDecoder.Text265(),
                    Reference=item.Reference,
                    Key=item.Key,
                    Payload = first,
                    Tag = second
                };
            }
        }

        /// <summary>
        /// Fence counterpart of CompareBuildings with the same three blocks in the same order; only
        /// the kind property differs.
        /// </summary>
        public static IEnumerable<ReferenceRecord> CompareFences(this OT_Ogrodzenia first, OT_Ogrodzenia second)
        { 
            // Uses the same description label source as the building comparison, so fence and
            // building records carry the same Description text.
            string NazwaRodzajuObiekty = StringDecoder.Text264();
            string LokalnyIdBudowli = first?.IdIIP?.LokalnyId;
            string LokalnyIdBudowliPom = second?.IdIIP?.LokalnyId;

            // Shared attributes come first, with notes passed through from each item unchanged.
            foreach (var item in RelationQueries.CompareBdot500Objects(first,second))
            {
                yield return new ReferenceRecord
                {
                    Name = LokalnyIdBudowli,
                    ShortName = LokalnyIdBudowliPom,
                    Description = NazwaRodzajuObiekty,
                    Note = item.Note,
                    Reference = item.Reference,
                    Key = item.Key,
                    Payload  = first,
                    Tag = second
                };
            }

            // Geometry differences get the same fixed note that the other object kinds use for
            // geometry.
            foreach (var item in RelationQueries.CompareValues(first?.Geometria, second?.Geometria))
            {
                yield return new ReferenceRecord
                {
                    Name = LokalnyIdBudowli,
                    ShortName = LokalnyIdBudowliPom,
                    Description = NazwaRodzajuObiekty,
                    Note = StringDecoder.Text68(),
                    Reference=item.Reference,
                    Key=item.Key,
                    Payload = first,
                    Tag = second
                };
            }


            //sprawdzenie RodzajObiektu
            foreach (var item in RelationQueries.CompareValues(first?.RodzajOgrodzenia, second?.RodzajOgrodzenia))
            {
                // The fence-kind block reuses the kind note from the building comparison, so only
                // Description and the identifiers tell these rows apart from building rows.
                yield return new ReferenceRecord
                {
                    Name = LokalnyIdBudowli,
                    ShortName = LokalnyIdBudowliPom,
                    Description = NazwaRodzajuObiekty,
                    Note = StringDecoder.Text265(),
                    Reference=item.Reference,
                    Key=item.Key,
                    Payload = first,
                    Tag = second
                };
            }
        }


        /// <summary>
        /// Communication objects are checked in more ways than the other kinds. After the shared
        /// attributes and geometry come object kind, surface kind, position and the directional
        /// polyline, each with its own fixed note.
        /// </summary>
        public static IEnumerable<ReferenceRecord> CompareCommunication(this OT_Komunikacja first, OT_Komunikacja second) 
        {
            // The description label is taken once and reused by all six blocks below.
            string NazwaRodzajuObiekty = StringDecoder.Text266();
            string LokalnyIdBudowli = first?.IdIIP?.LokalnyId;
            string LokalnyIdBudowliPom = second?.IdIIP?.LokalnyId;

            // Shared-attribute differences come first and keep the notes from their items.
            foreach (var item in RelationQueries.CompareBdot500Objects(first, second))
            {
                yield return new ReferenceRecord
                {
                    Name = LokalnyIdBudowli,
                    ShortName = LokalnyIdBudowliPom,
                    Description = NazwaRodzajuObiekty,
                    Note = item.Note,
                    Reference = item.Reference,
                    Key = item.Key,
                    Payload =first ,
                    Tag = second
                };
            }

            // The geometry block matches the other kinds and uses the common geometry note.
            foreach (var item in RelationQueries.CompareValues(first?.Geometria, second?.Geometria))
            {
                yield return new ReferenceRecord
                {
                    Name = LokalnyIdBudowli,
                    ShortName = LokalnyIdBudowliPom,
                    Description = NazwaRodzajuObiekty,
                    Note = StringDecoder.Text68(),
                    Reference=item.Reference,
                    Key=item.Key,
                    Payload = first,
                    Tag = second
                };
            }


            //sprawdzenie RodzajObiektu
            foreach (var item in RelationQueries.CompareValues(first?.RodzajObiektu, second?.RodzajObiektu))
            {
                // The object-kind note here matches the one in the sport and recreation
                // comparison, not the building and fence kind note.
                yield return new ReferenceRecord
                {
                    Name = LokalnyIdBudowli,
                    ShortName = LokalnyIdBudowliPom,
                    Description = NazwaRodzajuObiekty,
                    Note = StringDecoder.Text260(),
                    Reference=item.Reference,
                    Key=item.Key,
                    Payload = first,
                    Tag = second
                };
            }

            //sprawdzenie RodzajNawierzchni
            foreach (var item in RelationQueries.CompareValues(first?.RodzajNawierzchni, second?.RodzajNawierzchni))
            {
                // A surface-kind mismatch gets its own note, so a consumer can tell it apart from
                // an object-kind mismatch.
                yield return new ReferenceRecord
                {
                    Name = LokalnyIdBudowli,
                    ShortName = LokalnyIdBudowliPom,
                    Description = NazwaRodzajuObiekty,
                    Note = StringDecoder.Text267(),
                    Reference=item.Reference,
                    Key=item.Key,
                    Payload = first,
                    Tag = second
                };
            }


            //sprawdzenie Polozenie
            foreach (var item in RelationQueries.CompareValues(first?.Polozenie, second?.Polozenie))
            {
                // Position differences are reported separately from geometry, so the same pair can
                // yield rows under both notes.
                yield return new ReferenceRecord
                {
                    Name = LokalnyIdBudowli,
                    ShortName = LokalnyIdBudowliPom,
                    Description = NazwaRodzajuObiekty,
                    Note = StringDecoder.Text268(),
                    Reference=item.Reference,
                    Key=item.Key,
                    Payload = first,
                    Tag = second
                };
            }



            //sprawdzenie PoliliniaKierunkowa

            foreach (var item in RelationQueries.CompareValues(first?.PoliliniaKierunkowa, second?.PoliliniaKierunkowa))
            {
                // The directional polyline is the last check, so its records always come after
                // every other record for the pair.
                yield return new ReferenceRecord
                {
                    Name = LokalnyIdBudowli,
                    ShortName = LokalnyIdBudowliPom,
                    Description = NazwaRodzajuObiekty,
                    Note = StringDecoder.Text145(),
                    Reference=item.Reference,
                    Key=item.Key,
                    Payload = first,
                    Tag = second
                };
            }
        }


        /// <summary>
        /// Sport and recreation objects get the shared attributes, geometry and object kind, in
        /// that order.
        /// </summary>
        public static IEnumerable<ReferenceRecord> CompareSportAndRecreation(this OT_SportIRekreacja first, OT_SportIRekreacja second)
        {
            // The label is taken once and reused by all three blocks below.
            string NazwaRodzajuObiekty = StringDecoder.Text269();
            string LokalnyIdSportRekreacja = first?.IdIIP?.LokalnyId;
            string LokalnyIdSportRekreacjaPom = second?.IdIIP?.LokalnyId;

            // The notes from the shared comparison pass through unchanged.
            foreach (var item in RelationQueries.CompareBdot500Objects(first, second))
            {
                yield return new ReferenceRecord
                {
                    Name = LokalnyIdSportRekreacja,
                    ShortName = LokalnyIdSportRekreacjaPom,
                    Description = NazwaRodzajuObiekty,
                    Note = item.Note,
                    Reference = item.Reference,
                    Key = item.Key,
                    Payload = first,
                    Tag = second
                };
            }

            // Geometry rows get the common geometry note, so the records match the other object
            // kinds.
            foreach (var item in RelationQueries.CompareValues(first?.Geometria, second?.Geometria))
            {
                yield return new ReferenceRecord
                {
                    Name = LokalnyIdSportRekreacja,
                    ShortName = LokalnyIdSportRekreacjaPom,
                    Description = NazwaRodzajuObiekty,
                    Note = StringDecoder.Text68(),
                    Reference=item.Reference,
                    Key=item.Key,
                    Payload = first,
                    Tag = second
                };
            }


            //sprawdzenie RodzajObiektu
            foreach (var item in RelationQueries.CompareValues(first?.RodzajObiektu, second?.RodzajObiektu))
            {
                // The last block, object kind, shares its note with the communication comparison,
                // and enumeration ends after it.
                yield return new ReferenceRecord
                {
                    Name = LokalnyIdSportRekreacja,
                    ShortName = LokalnyIdSportRekreacjaPom,
                    Description = NazwaRodzajuObiekty,
                    Note = StringDecoder.Text260(),
                    Reference=item.Reference,
                    Key=item.Key,
                    Payload = first,
                    Tag = second
                };
            }
        }
    }

}
