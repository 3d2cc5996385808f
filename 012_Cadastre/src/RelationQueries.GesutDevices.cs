/*
 * Compares pairs of GESUT device objects of three kinds and yields one ReferenceRecord for each
 * difference found. Each method reads the local IIP identifiers of both objects, then runs a fixed
 * sequence of comparisons: first the shared base part through DiffLinkedDevices or
 * DiffUtilityObjects, then single attributes through CompareValues or DiffNetworkTypes. Every
 * difference is rewrapped with both identifiers, a description for the device kind, a note for the
 * attribute, and the two source objects. The methods are iterators, so no comparison runs until
 * the caller enumerates, and records come out in the order the comparisons are written.
 */
using GMLLib2.GESUT;
using System;
using System.Collections.Generic;
using App.Strings;

namespace Cadastre;

public static partial class RelationQueries
{
	public static IEnumerable<ReferenceRecord> DiffWaterDevices(GES_UrzadzeniaSiecWodociagowa first, GES_UrzadzeniaSiecWodociagowa second)
	{
		// The description is fetched once per enumeration and shared by every record this method
		// yields.
		string description = StringDecoder.Text248();
		// The upcast plus null-conditional access gives a null identifier when the object, or its
		// IdIIP, is null, and that null is stored as-is in Name or ShortName.
		string firstId = ((GES_ObiektReferencyjnyIIP)first)?.IdIIP?.LokalnyId;
		string secondId = ((GES_ObiektReferencyjnyIIP)second)?.IdIIP?.LokalnyId;
		// Records from the base comparison keep their own Note, while the attribute loops below
		// replace Note with a fixed text naming the attribute.
		foreach (ReferenceRecord current in DiffLinkedDevices((GES_UrzadzenieZwiazaneZPrzewodami)first, (GES_UrzadzenieZwiazaneZPrzewodami)second))
		{
			// Name and ShortName carry the first and second identifiers, while Payload and Tag
			// carry the compared objects themselves, so a consumer can reach both sides from any
			// record.
			yield return new ReferenceRecord
			{
				Name = firstId,
				ShortName = secondId,
				Description = description,
				Note = current.Note,
				Reference = current.Reference,
				Key = current.Key,
				Payload = first,
				Tag = second
			};
		}
		// A null object or an unset kind boxes to a null Enum, so CompareValues gets null rather
		// than the enum's default value.
		foreach (ReferenceRecord current2 in CompareValues((Enum)first?.RodzajUrzadzenia, (Enum)second?.RodzajUrzadzenia))
		{
			yield return new ReferenceRecord
			{
				Name = firstId,
				ShortName = secondId,
				Description = description,
				Note = StringDecoder.Text244(),
				Reference = current2.Reference,
				Key = current2.Key,
				Payload = first,
				Tag = second
			};
		}
	}

	/// <summary>
	/// Checks the base utility-object part first, then Geometria, RodzajUrzadzenia, RodzajSieci,
	/// Srednica, WymiarPoziomy and WymiarPionowy, in that order.
	/// </summary>
	public static IEnumerable<ReferenceRecord> DiffLinearDevices(GES_UrzadzeniaTowarzyszczaceLiniowe first, GES_UrzadzeniaTowarzyszczaceLiniowe second)
	{
		string description = StringDecoder.Text243();
		string firstId = ((GES_ObiektReferencyjnyIIP)first)?.IdIIP?.LokalnyId;
		string secondId = ((GES_ObiektReferencyjnyIIP)second)?.IdIIP?.LokalnyId;
		// Unlike DiffWaterDevices, which goes through DiffLinkedDevices, this kind is compared
		// through the more general DiffUtilityObjects.
		foreach (ReferenceRecord current in DiffUtilityObjects((GES_ObiektGESUT)first, (GES_ObiektGESUT)second))
		{
			yield return new ReferenceRecord
			{
				Name = firstId,
				ShortName = secondId,
				Description = description,
				Note = current.Note,
				Reference = current.Reference,
				Key = current.Key,
				Payload = first,
				Tag = second
			};
		}
		// When either object is null, its side passes null here, so one null and one filled object
		// are handed to CompareValues rather than skipped.
		foreach (ReferenceRecord current2 in CompareValues(first?.Geometria, second?.Geometria))
		{
			yield return new ReferenceRecord
			{
				Name = firstId,
				ShortName = secondId,
				Description = description,
				Note = StringDecoder.Text68(),
				Reference = current2.Reference,
				Key = current2.Key,
				Payload = first,
				Tag = second
			};
		}
		// Boxed to Enum for the same reason as in DiffWaterDevices: a missing value reaches
		// CompareValues as null.
		foreach (ReferenceRecord current3 in CompareValues((Enum)first?.RodzajUrzadzenia, (Enum)second?.RodzajUrzadzenia))
		{
			yield return new ReferenceRecord
			{
				Name = firstId,
				ShortName = secondId,
				Description = description,
				Note = StringDecoder.Text244(),
				Reference = current3.Reference,
				Key = current3.Key,
				Payload = first,
				Tag = second
			};
		}
		// The network type goes through its own DiffNetworkTypes helper, not CompareValues.
		foreach (ReferenceRecord current4 in DiffNetworkTypes(first?.RodzajSieci, second?.RodzajSieci))
		{
			yield return new ReferenceRecord
			{
				Name = firstId,
				ShortName = secondId,
				Description = description,
				Note = StringDecoder.Text245(),
				Reference = current4.Reference,
				Key = current4.Key,
				Payload = first,
				Tag = second
			};
		}
		// Srednica and the two dimensions below are compared one at a time, so each differing size
		// yields its own record with its own note.
		foreach (ReferenceRecord current5 in CompareValues(first?.Srednica, second?.Srednica))
		{
			yield return new ReferenceRecord
			{
				Name = firstId,
				ShortName = secondId,
				Description = description,
				Note = StringDecoder.Text231(),
				Reference = current5.Reference,
				Key = current5.Key,
				Payload = first,
				Tag = second
			};
		}
		foreach (ReferenceRecord current6 in CompareValues(first?.WymiarPoziomy, second?.WymiarPoziomy))
		{
			yield return new ReferenceRecord
			{
				Name = firstId,
				ShortName = secondId,
				Description = description,
				Note = StringDecoder.Text246(),
				Reference = current6.Reference,
				Key = current6.Key,
				Payload = first,
				Tag = second
			};
		}
		foreach (ReferenceRecord current7 in CompareValues(first?.WymiarPionowy, second?.WymiarPionowy))
		{
			yield return new ReferenceRecord
			{
				Name = firstId,
				ShortName = secondId,
				Description = description,
				Note = StringDecoder.Text235(),
				Reference = current7.Reference,
				Key = current7.Key,
				Payload = first,
				Tag = second
			};
		}
	}

	/// <summary>
	/// Follows the same sequence as DiffLinearDevices up to RodzajUrzadzenia, then adds
	/// KsztaltUrzadzenia and RodzajSieci and compares no size fields.
	/// </summary>
	public static IEnumerable<ReferenceRecord> DiffOtherDevices(GES_InneUrzadzeniaTowarzyszace first, GES_InneUrzadzeniaTowarzyszace second)
	{
		string description = StringDecoder.Text247();
		string firstId = ((GES_ObiektReferencyjnyIIP)first)?.IdIIP?.LokalnyId;
		string secondId = ((GES_ObiektReferencyjnyIIP)second)?.IdIIP?.LokalnyId;
		foreach (ReferenceRecord current in DiffUtilityObjects((GES_ObiektGESUT)first, (GES_ObiektGESUT)second))
		{
			yield return new ReferenceRecord
			{
				Name = firstId,
				ShortName = secondId,
				Description = description,
				Note = current.Note,
				Reference = current.Reference,
				Key = current.Key,
				Payload = first,
				Tag = second
			};
		}
		foreach (ReferenceRecord current2 in CompareValues(first?.Geometria, second?.Geometria))
		{
			yield return new ReferenceRecord
			{
				Name = firstId,
				ShortName = secondId,
				Description = description,
				Note = StringDecoder.Text68(),
				Reference = current2.Reference,
				Key = current2.Key,
				Payload = first,
				Tag = second
			};
		}
		foreach (ReferenceRecord current3 in CompareValues((Enum)first?.RodzajUrzadzenia, (Enum)second?.RodzajUrzadzenia))
		{
			yield return new ReferenceRecord
			{
				Name = firstId,
				ShortName = secondId,
				Description = description,
				Note = StringDecoder.Text244(),
				Reference = current3.Reference,
				Key = current3.Key,
				Payload = first,
				Tag = second
			};
		}
		// KsztaltUrzadzenia is boxed to Enum like RodzajUrzadzenia, so an unset shape reaches
		// CompareValues as null.
		foreach (ReferenceRecord current4 in CompareValues((Enum)first?.KsztaltUrzadzenia, (Enum)second?.KsztaltUrzadzenia))
		{
			yield return new ReferenceRecord
			{
				Name = firstId,
				ShortName = secondId,
				Description = description,
				Note = StringDecoder.Text224(),
				Reference = current4.Reference,
				Key = current4.Key,
				Payload = first,
				Tag = second
			};
		}
		// The network type is compared last here, after the shape, so its records follow the shape
		// records in the output.
		foreach (ReferenceRecord current5 in DiffNetworkTypes(first?.RodzajSieci, second?.RodzajSieci))
		{
			yield return new ReferenceRecord
			{
				Name = firstId,
				ShortName = secondId,
				Description = description,
				Note = StringDecoder.Text245(),
				Reference = current5.Reference,
				Key = current5.Key,
				Payload = first,
				Tag = second
			};
		}
	}
}
