using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using App.Geometry;
using GMLLib2.GML;

namespace App.DataBrowser
{
	/// <summary>
	/// Base of every grid row: a row wraps one GML feature and shows its data as string columns.
	/// The grids, the attribute form and the address editor reach the feature through
	/// FeatureMember; rows sort as CompareTo says.
	/// </summary>
	public abstract class DeterminationBase : IComparable
	{
		/// <summary>
		/// The wrapped feature, or null when the row wraps nothing.
		/// </summary>
		[Browsable(false)]
		public abstract FeatureMember FeatureMember { get; }

		/// <summary>
		/// The map label of the wrapped feature, or null when it has none.
		/// </summary>
		[Browsable(false)]
		public string Label => (FeatureMember as IMapFeature)?.Label;

		/// <summary>
		/// Rows compare by their text; the register units compare by their numbers instead.
		/// </summary>
		public virtual int CompareTo(object obj) => string.Compare(ToString(), obj?.ToString(), StringComparison.CurrentCulture);

		/// <summary>
		/// Text of the object a reference points to, or null when the reference or its target is
		/// missing.
		/// </summary>
		protected string DescribeReference<TSource, TTarget>(Reference<TSource, TTarget> reference) where TSource : IGmlReferenceable where TTarget : IGmlReferenceable => reference == null ? null : Describe(reference.TargetObject);

		/// <summary>
		/// Text of a feature as its grid row shows it: the row class that converts from the
		/// feature's class (the explicit operators of the rows) gives its ToString; a feature
		/// with no row gives its map label, or else its own text.
		/// </summary>
		internal static string Describe(object feature)
		{
			if (feature == null) return null;
			MethodInfo toRow = rowConversions.GetOrAdd(feature.GetType(), FindRowConversion);
			return toRow != null ? toRow.Invoke(null, new[] { feature })?.ToString() : (feature as IMapFeature)?.Label ?? feature.ToString();
		}

		/// <summary>
		/// The grid row of a feature (through the row class that converts from its class), or null.
		/// </summary>
		internal static DeterminationBase ToRow(object feature) => feature == null ? null : rowConversions.GetOrAdd(feature.GetType(), FindRowConversion)?.Invoke(null, new[] { feature }) as DeterminationBase;

		private static readonly ConcurrentDictionary<Type, MethodInfo> rowConversions = new ConcurrentDictionary<Type, MethodInfo>();

		private static MethodInfo FindRowConversion(Type featureType)
		{
			return typeof(DeterminationBase).Assembly.GetTypes()
				.Where(t => typeof(DeterminationBase).IsAssignableFrom(t) && !t.IsAbstract)
				.SelectMany(t => t.GetMethods(BindingFlags.Public | BindingFlags.Static))
				.Where(m => m.Name == "op_Explicit" && m.ReturnType == m.DeclaringType && m.GetParameters()[0].ParameterType == featureType)
				.FirstOrDefault();
		}
	}
}
