using App.Strings;
using System;
using System.Collections.Generic;

namespace Cadastre { public static partial class RelationQueries {
 private sealed partial class BuildingUnitRecordEnumerator:System.Collections.Generic.IEnumerable<ReferenceRecord>, System.Collections.IEnumerable, System.Collections.Generic.IEnumerator<ReferenceRecord>, System.IDisposable, System.Collections.IEnumerator
	{
		/// <summary>
		/// Advances the building-unit comparison. The five sections run in a fixed order, and that
		/// order is the order of the output records: shared attributes, registry unit identifier,
		/// registry group, linked land units, then location. A positive state means the sequence is
		/// paused just after a yield. A negative state from -3 to -7 means that section is active.
		/// </summary>
		bool System.Collections.IEnumerator.MoveNext()
		{
			try
			{
				switch (this.state)
				{
				// State 0 is the first call after GetEnumerator. Setting -1 first means that if
				// anything below throws, the object is left finished.
				case 0:
					this.state = -1;
					this.recordLabel = StringDecoder.Text94();
					// A null building gives a null local id instead of throwing. Records still
					// come out, with Name or ShortName null. The cast reads the identifier through
					// the base type.
					this.firstLocalId = ((this.firstBuilding == null) ? null : ((GMLLib2.EGiB.EGB_ObiektReferencyjnyIIP)this.firstBuilding).IdIIP?.LokalnyId);
					this.secondLocalId = ((this.secondBuilding == null) ? null : ((GMLLib2.EGiB.EGB_ObiektReferencyjnyIIP)this.secondBuilding).IdIIP?.LokalnyId);
					// The comparison is built here, not in GetEnumerator, so nothing is compared
					// until the first MoveNext.
					this.sharedPartsEnumerator = RelationQueries.DiffObjects(this.firstBuilding, this.secondBuilding).GetEnumerator();
					this.state = -3;
					break;
				// Resuming after a yield: go back to the section's running state and release the
				// record held from the last step.
				case 1:
					this.state = -3;
					this.currentUnitRecord = null;
					break;
				case 2:
					this.state = -4;
					this.currentGeometryRecord = null;
					break;
				case 3:
					this.state = -5;
					this.currentGroupRecord = null;
					break;
				case 4:
					this.state = -6;
					this.currentLocationRecord = null;
					break;
				case 5:
					this.state = -7;
					this.currentExtraRecord = null;
					break;
				default:
					// Covers -1 (finished, failed or disposed) and -2 (never handed out by
					// GetEnumerator). In both cases nothing more is yielded.
					return false;
				}
				// Falls through to the next section, so an empty comparison just moves on to the
				// next attribute in the same call.
				if (this.state == -3)
				{
					if (this.sharedPartsEnumerator.MoveNext())
					{
						this.currentUnitRecord = this.sharedPartsEnumerator.Current;
						// Every record carries both local ids, the unit label and the two source
						// buildings in Payload and Tag, so a caller can trace a difference back to
						// both objects.
						this.current = new ReferenceRecord
						{
							Name = this.firstLocalId,
							ShortName = this.secondLocalId,
							Description = this.recordLabel,
							Note = this.currentUnitRecord.Note,
							Reference = this.currentUnitRecord.Reference,
							Key = this.currentUnitRecord.Key,
							Payload = this.firstBuilding,
							Tag = this.secondBuilding
						};
						this.state = 1;
						return true;
					}
					// The finished inner enumerator is disposed, and the field is cleared before
					// the next one is created. Dispose then never sees a stale enumerator.
					this.DisposeSharedParts();
					this.sharedPartsEnumerator = null;
					// The null-conditional passes null for a missing building, so the comparer has
					// to handle one or both sides being null.
					this.geometryEnumerator = RelationQueries.CompareValues(this.firstBuilding?.IdJednostkiRejestrowej, this.secondBuilding?.IdJednostkiRejestrowej).GetEnumerator();
					this.state = -4;
				}
				if (this.state == -4)
				{
					if (this.geometryEnumerator.MoveNext())
					{
						this.currentGeometryRecord = this.geometryEnumerator.Current;
						// Unlike the first section, the Note here is a fixed label naming the
						// attribute, not taken from the inner record.
						this.current = new ReferenceRecord
						{
							Name = this.firstLocalId,
							ShortName = this.secondLocalId,
							Description = this.recordLabel,
							Note = StringDecoder.Text91(),
							Reference = this.currentGeometryRecord.Reference,
							Key = this.currentGeometryRecord.Key,
							Payload = this.firstBuilding,
							Tag = this.secondBuilding
						};
						this.state = 2;
						return true;
					}
					this.DisposeRegistryNumbers();
					this.geometryEnumerator = null;
					this.groupEnumerator = RelationQueries.CompareValues(this.firstBuilding?.GrupaRejestrowa, this.secondBuilding?.GrupaRejestrowa).GetEnumerator();
					this.state = -5;
				}
				if (this.state == -5)
				{
					if (this.groupEnumerator.MoveNext())
					{
						this.currentGroupRecord = this.groupEnumerator.Current;
						this.current = new ReferenceRecord
						{
							Name = this.firstLocalId,
							ShortName = this.secondLocalId,
							Description = this.recordLabel,
							Note = StringDecoder.Text92(),
							Reference = this.currentGroupRecord.Reference,
							Key = this.currentGroupRecord.Key,
							Payload = this.firstBuilding,
							Tag = this.secondBuilding
						};
						this.state = 3;
						return true;
					}
					this.DisposeGroups();
					this.groupEnumerator = null;
					this.landEnumerator = RelationQueries.CompareValues(this.firstBuilding?.JRGZwiazanaZJRB, this.secondBuilding?.JRGZwiazanaZJRB).GetEnumerator();
					this.state = -6;
				}
				if (this.state == -6)
				{
					if (this.landEnumerator.MoveNext())
					{
						this.currentLocationRecord = this.landEnumerator.Current;
						this.current = new ReferenceRecord
						{
							Name = this.firstLocalId,
							ShortName = this.secondLocalId,
							Description = this.recordLabel,
							Note = StringDecoder.Text95(),
							Reference = this.currentLocationRecord.Reference,
							Key = this.currentLocationRecord.Key,
							Payload = this.firstBuilding,
							Tag = this.secondBuilding
						};
						this.state = 4;
						return true;
					}
					this.DisposeLand();
					this.landEnumerator = null;
					this.extraEnumerator = RelationQueries.CompareValues(this.firstBuilding?.LokalizacjaJRB, this.secondBuilding?.LokalizacjaJRB).GetEnumerator();
					this.state = -7;
				}
				if (this.state == -7)
				{
					if (this.extraEnumerator.MoveNext())
					{
						this.currentExtraRecord = this.extraEnumerator.Current;
						this.current = new ReferenceRecord
						{
							Name = this.firstLocalId,
							ShortName = this.secondLocalId,
							Description = this.recordLabel,
							Note = StringDecoder.Text96(),
							Reference = this.currentExtraRecord.Reference,
							Key = this.currentExtraRecord.Key,
							Payload = this.firstBuilding,
							Tag = this.secondBuilding
						};
						this.state = 5;
						return true;
					}
					this.DisposeLocalities();
					this.extraEnumerator = null;
				}
				// Reached only after every section is used up. Each Dispose helper has already set
				// state to -1, so later calls return false at once.
				return false;
			}
			catch
			{
				((System.IDisposable)this).Dispose();
				// The current inner enumerator is disposed before the exception reaches the
				// caller, so a failing comparer does not leak.
				throw;
			}
		}

		/// <summary>
		/// Sets state to -1 before disposing, so the enumerator counts as finished even if the
		/// inner Dispose throws. The other helpers follow the same rule for their own section.
		/// </summary>
		private void DisposeSharedParts()
		{
			this.state = -1;
			if (this.sharedPartsEnumerator != null)
			{
				this.sharedPartsEnumerator.Dispose();
			}
		}

		private void DisposeRegistryNumbers()
		{
			this.state = -1;
			if (this.geometryEnumerator != null)
			{
				this.geometryEnumerator.Dispose();
			}
		}

		private void DisposeGroups()
		{
			this.state = -1;
			if (this.groupEnumerator != null)
			{
				this.groupEnumerator.Dispose();
			}
		}

		private void DisposeLand()
		{
			this.state = -1;
			if (this.landEnumerator != null)
			{
				this.landEnumerator.Dispose();
			}
		}

		private void DisposeLocalities()
		{
			this.state = -1;
			if (this.extraEnumerator != null)
			{
				this.extraEnumerator.Dispose();
			}
		}

		ReferenceRecord System.Collections.Generic.IEnumerator<ReferenceRecord>.Current
		{
			[System.Diagnostics.DebuggerHidden]
			get
			{
				return this.current;
			}
		}

		[System.Diagnostics.DebuggerHidden]
		void System.Collections.IEnumerator.Reset()
		{
			// Reset is not supported. To enumerate again, call GetEnumerator.
			throw new System.NotSupportedException();
		}

		object System.Collections.IEnumerator.Current
		{
			[System.Diagnostics.DebuggerHidden]
			get
			{
				return this.current;
			}
		}

		[System.Diagnostics.DebuggerHidden]
		System.Collections.Generic.IEnumerator<ReferenceRecord> System.Collections.Generic.IEnumerable<ReferenceRecord>.GetEnumerator()
		{
			RelationQueries.BuildingUnitRecordEnumerator enumerator;
			// The object is reused as its own enumerator only on first use, from the thread that
			// created it. Any other call gets a fresh instance starting at state 0, so separate
			// foreach loops never share position.
			if (this.state == -2 && this.initialThreadId == System.Environment.CurrentManagedThreadId)
			{
				this.state = 0;
				enumerator = this;
			}
			else
			{
				enumerator = new RelationQueries.BuildingUnitRecordEnumerator(0);
			}
			// Copies the public inputs into the private working fields. Changing FirstBuilding or
			// SecondBuilding after this point does not affect an enumeration already under way.
			enumerator.firstBuilding = this.FirstBuilding;
			enumerator.secondBuilding = this.SecondBuilding;
			return enumerator;
		}

		[System.Diagnostics.DebuggerHidden]
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return ((System.Collections.Generic.IEnumerable<ReferenceRecord>)this).GetEnumerator();
		}
	}

	/// <summary>
	/// The same pattern for registry units of premises, with eight sections: shared attributes,
	/// unit identifier, share numerator, share denominator, registry group, linked land units,
	/// common parts, and location. States -3 to -10 and 1 to 8 map one-to-one to these sections.
	/// </summary>
	private sealed class LocalUnitRelations:System.Collections.Generic.IEnumerable<ReferenceRecord>, System.Collections.IEnumerable, System.Collections.Generic.IEnumerator<ReferenceRecord>, System.IDisposable, System.Collections.IEnumerator
	{
		[System.Diagnostics.DebuggerHidden]
		public LocalUnitRelations(int ax)
		{
			// Pass -2 to create an enumerable that is not yet enumerated, or 0 for a ready
			// enumerator.
			this.state = ax;
			this.initialThreadId = System.Environment.CurrentManagedThreadId;
		}

		[System.Diagnostics.DebuggerHidden]
		void System.IDisposable.Dispose()
		{
			// Both the running state and the paused state of a section dispose that section's
			// inner enumerator. Only one inner enumerator is ever open at a time, so only that one
			// needs disposing. The empty try with a finally keeps the cleanup running even if the
			// thread is aborted.
			switch (this.state)
			{
			case -3:
			case 1:
				try
				{
				}
				finally
				{
					this.DisposeSharedParts();
				}
				break;
			case -4:
			case 2:
				try
				{
				}
				finally
				{
					this.DisposeRegistryNumbers();
				}
				break;
			case -5:
			case 3:
				try
				{
				}
				finally
				{
					this.DisposeShareCount();
				}
				break;
			case -6:
			case 4:
				try
				{
				}
				finally
				{
					this.DisposeDenominator();
				}
				break;
			case -7:
			case 5:
				try
				{
				}
				finally
				{
					this.DisposeGroups();
				}
				break;
			case -8:
			case 6:
				try
				{
				}
				finally
				{
					this.DisposeLand();
				}
				break;
			case -9:
			case 7:
				try
				{
				}
				finally
				{
					this.DisposeCommonParts();
				}
				break;
			case -10:
			case 8:
				try
				{
				}
				finally
				{
					this.DisposeLocalities();
				}
				break;
			}
		}

		/// <summary>
		/// The premises comparison. The section order here sets the order of the output records.
		/// </summary>
		bool System.Collections.IEnumerator.MoveNext()
		{
			try
			{
				switch (this.state)
				{
				case 0:
					this.state = -1;
					this.sourceLabel = StringDecoder.Text97();
					// A null unit gives a null local id, and records are still produced.
					this.firstLocalId = ((this.firstUnit == null) ? null : ((GMLLib2.EGiB.EGB_ObiektReferencyjnyIIP)this.firstUnit).IdIIP?.LokalnyId);
					this.secondLocalId = ((this.secondUnit == null) ? null : ((GMLLib2.EGiB.EGB_ObiektReferencyjnyIIP)this.secondUnit).IdIIP?.LokalnyId);
					this.sharedPartsEnumerator = RelationQueries.DiffObjects(this.firstUnit, this.secondUnit).GetEnumerator();
					this.state = -3;
					break;
				case 1:
					this.state = -3;
					this.sharedPart = null;
					break;
				case 2:
					this.state = -4;
					this.registryNumberItem = null;
					break;
				case 3:
					this.state = -5;
					this.shareCountItem = null;
					break;
				case 4:
					this.state = -6;
					this.denominatorItem = null;
					break;
				case 5:
					this.state = -7;
					this.groupItem = null;
					break;
				case 6:
					this.state = -8;
					this.landItem = null;
					break;
				case 7:
					this.state = -9;
					this.commonPartItem = null;
					break;
				case 8:
					this.state = -10;
					this.localityItem = null;
					break;
				default:
					return false;
				}
				if (this.state == -3)
				{
					if (this.sharedPartsEnumerator.MoveNext())
					{
						this.sharedPart = this.sharedPartsEnumerator.Current;
						this.current = new ReferenceRecord
						{
							Name = this.firstLocalId,
							ShortName = this.secondLocalId,
							Description = this.sourceLabel,
							Note = this.sharedPart.Note,
							Reference = this.sharedPart.Reference,
							Key = this.sharedPart.Key,
							Payload = this.firstUnit,
							Tag = this.secondUnit
						};
						this.state = 1;
						return true;
					}
					this.DisposeSharedParts();
					this.sharedPartsEnumerator = null;
					this.registryNumberEnumerator = RelationQueries.CompareValues(this.firstUnit?.IdJednostkiRejestrowej, this.secondUnit?.IdJednostkiRejestrowej).GetEnumerator();
					this.state = -4;
				}
				if (this.state == -4)
				{
					if (this.registryNumberEnumerator.MoveNext())
					{
						this.registryNumberItem = this.registryNumberEnumerator.Current;
						this.current = new ReferenceRecord
						{
							Name = this.firstLocalId,
							ShortName = this.secondLocalId,
							Description = this.sourceLabel,
							Note = StringDecoder.Text91(),
							Reference = this.registryNumberItem.Reference,
							Key = this.registryNumberItem.Key,
							Payload = this.firstUnit,
							Tag = this.secondUnit
						};
						this.state = 2;
						return true;
					}
					this.DisposeRegistryNumbers();
					this.registryNumberEnumerator = null;
					// The numerator and denominator of the share are compared separately, so a
					// changed fraction can produce one record or two.
					this.shareCountEnumerator = RelationQueries.CompareValues(this.firstUnit?.LicznikUdzialuWNieruchomWspolnej, this.secondUnit?.LicznikUdzialuWNieruchomWspolnej).GetEnumerator();
					this.state = -5;
				}
				if (this.state == -5)
				{
					if (this.shareCountEnumerator.MoveNext())
					{
						this.shareCountItem = this.shareCountEnumerator.Current;
						this.current = new ReferenceRecord
						{
							Name = this.firstLocalId,
							ShortName = this.secondLocalId,
							Description = this.sourceLabel,
							Note = StringDecoder.Text98(),
							Reference = this.shareCountItem.Reference,
							Key = this.shareCountItem.Key,
							Payload = this.firstUnit,
							Tag = this.secondUnit
						};
						this.state = 3;
						return true;
					}
					this.DisposeShareCount();
					this.shareCountEnumerator = null;
					this.denominatorEnumerator = RelationQueries.CompareValues(this.firstUnit?.MianownikUdzialuWNieruchomWspolnej, this.secondUnit?.MianownikUdzialuWNieruchomWspolnej).GetEnumerator();
					this.state = -6;
				}
				if (this.state == -6)
				{
					if (this.denominatorEnumerator.MoveNext())
					{
						this.denominatorItem = this.denominatorEnumerator.Current;
						this.current = new ReferenceRecord
						{
							Name = this.firstLocalId,
							ShortName = this.secondLocalId,
							Description = this.sourceLabel,
							Note = StringDecoder.Text99(),
							Reference = this.denominatorItem.Reference,
							Key = this.denominatorItem.Key,
							Payload = this.firstUnit,
							Tag = this.secondUnit
						};
						this.state = 4;
						return true;
					}
					this.DisposeDenominator();
					this.denominatorEnumerator = null;
					this.groupEnumerator = RelationQueries.CompareValues(this.firstUnit?.GrupaRejestrowa, this.secondUnit?.GrupaRejestrowa).GetEnumerator();
					this.state = -7;
				}
				if (this.state == -7)
				{
					if (this.groupEnumerator.MoveNext())
					{
						this.groupItem = this.groupEnumerator.Current;
						this.current = new ReferenceRecord
						{
							Name = this.firstLocalId,
							ShortName = this.secondLocalId,
							Description = this.sourceLabel,
							Note = StringDecoder.Text92(),
							Reference = this.groupItem.Reference,
							Key = this.groupItem.Key,
							Payload = this.firstUnit,
							Tag = this.secondUnit
						};
						this.state = 5;
						return true;
					}
					this.DisposeGroups();
					this.groupEnumerator = null;
					this.landEnumerator = RelationQueries.CompareValues(this.firstUnit?.JRGZwiazanaZJRL, this.secondUnit?.JRGZwiazanaZJRL).GetEnumerator();
					this.state = -8;
				}
				if (this.state == -8)
				{
					if (this.landEnumerator.MoveNext())
					{
						this.landItem = this.landEnumerator.Current;
						this.current = new ReferenceRecord
						{
							Name = this.firstLocalId,
							ShortName = this.secondLocalId,
							Description = this.sourceLabel,
							Note = StringDecoder.Text100(),
							Reference = this.landItem.Reference,
							Key = this.landItem.Key,
							Payload = this.firstUnit,
							Tag = this.secondUnit
						};
						this.state = 6;
						return true;
					}
					this.DisposeLand();
					this.landEnumerator = null;
					// Common parts are compared as reference lists, like the linked land units.
					// Location is a single reference.
					this.commonPartEnumerator = RelationQueries.CompareValues(this.firstUnit?.CzescWspolnaDlaLokalu, this.secondUnit?.CzescWspolnaDlaLokalu).GetEnumerator();
					this.state = -9;
				}
				if (this.state == -9)
				{
					if (this.commonPartEnumerator.MoveNext())
					{
						this.commonPartItem = this.commonPartEnumerator.Current;
						this.current = new ReferenceRecord
						{
							Name = this.firstLocalId,
							ShortName = this.secondLocalId,
							Description = this.sourceLabel,
							Note = StringDecoder.Text101(),
							Reference = this.commonPartItem.Reference,
							Key = this.commonPartItem.Key,
							Payload = this.firstUnit,
							Tag = this.secondUnit
						};
						this.state = 7;
						return true;
					}
					this.DisposeCommonParts();
					this.commonPartEnumerator = null;
					this.localityEnumerator = RelationQueries.CompareValues(this.firstUnit?.LokalizacjaJRL, this.secondUnit?.LokalizacjaJRL).GetEnumerator();
					this.state = -10;
				}
				if (this.state == -10)
				{
					if (this.localityEnumerator.MoveNext())
					{
						this.localityItem = this.localityEnumerator.Current;
						this.current = new ReferenceRecord
						{
							Name = this.firstLocalId,
							ShortName = this.secondLocalId,
							Description = this.sourceLabel,
							Note = StringDecoder.Text102(),
							Reference = this.localityItem.Reference,
							Key = this.localityItem.Key,
							Payload = this.firstUnit,
							Tag = this.secondUnit
						};
						this.state = 8;
						return true;
					}
					this.DisposeLocalities();
					this.localityEnumerator = null;
				}
				// Each section's Dispose helper has already set state to -1, so this enumerator is
				// finished for good.
				return false;
			}
			catch
			{
				((System.IDisposable)this).Dispose();
				throw;
			}
		}

		private void DisposeSharedParts()
		{
			this.state = -1;
			if (this.sharedPartsEnumerator != null)
			{
				this.sharedPartsEnumerator.Dispose();
			}
		}

		private void DisposeRegistryNumbers()
		{
			this.state = -1;
			if (this.registryNumberEnumerator != null)
			{
				this.registryNumberEnumerator.Dispose();
			}
		}

		private void DisposeShareCount()
		{
			this.state = -1;
			if (this.shareCountEnumerator != null)
			{
				this.shareCountEnumerator.Dispose();
			}
		}

		private void DisposeDenominator()
		{
			this.state = -1;
			if (this.denominatorEnumerator != null)
			{
				this.denominatorEnumerator.Dispose();
			}
		}

		private void DisposeGroups()
		{
			this.state = -1;
			if (this.groupEnumerator != null)
			{
				this.groupEnumerator.Dispose();
			}
		}

		private void DisposeLand()
		{
			this.state = -1;
			if (this.landEnumerator != null)
			{
				this.landEnumerator.Dispose();
			}
		}

		private void DisposeCommonParts()
		{
			this.state = -1;
			if (this.commonPartEnumerator != null)
			{
				this.commonPartEnumerator.Dispose();
			}
		}

		private void DisposeLocalities()
		{
			this.state = -1;
			if (this.localityEnumerator != null)
			{
				this.localityEnumerator.Dispose();
			}
		}

		ReferenceRecord System.Collections.Generic.IEnumerator<ReferenceRecord>.Current
		{
			[System.Diagnostics.DebuggerHidden]
			get
			{
				return this.current;
			}
		}

		[System.Diagnostics.DebuggerHidden]
		void System.Collections.IEnumerator.Reset()
		{
			throw new System.NotSupportedException();
		}

		object System.Collections.IEnumerator.Current
		{
			[System.Diagnostics.DebuggerHidden]
			get
			{
				return this.current;
			}
		}

		[System.Diagnostics.DebuggerHidden]
		System.Collections.Generic.IEnumerator<ReferenceRecord> System.Collections.Generic.IEnumerable<ReferenceRecord>.GetEnumerator()
		{
			RelationQueries.LocalUnitRelations enumerator;
			// Reused only on first use from the creating thread. Otherwise a new instance is
			// returned, so enumerations are independent.
			if (this.state == -2 && this.initialThreadId == System.Environment.CurrentManagedThreadId)
			{
				this.state = 0;
				enumerator = this;
			}
			else
			{
				enumerator = new RelationQueries.LocalUnitRelations(0);
			}
			// The enumeration works on the private copies, taken here from the public fields.
			enumerator.firstUnit = this.FirstUnit;
			enumerator.secondUnit = this.SecondUnit;
			return enumerator;
		}

		[System.Diagnostics.DebuggerHidden]
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return ((System.Collections.Generic.IEnumerable<ReferenceRecord>)this).GetEnumerator();
		}

		private int state;

		private ReferenceRecord current;

		private int initialThreadId;

		/// <summary>
		/// Private working copy. Set the public FirstUnit instead.
		/// </summary>
		private GMLLib2.EGiB.EGB_JednostkaRejestrowaLokali firstUnit;

		public GMLLib2.EGiB.EGB_JednostkaRejestrowaLokali FirstUnit;

		private GMLLib2.EGiB.EGB_JednostkaRejestrowaLokali secondUnit;

		public GMLLib2.EGiB.EGB_JednostkaRejestrowaLokali SecondUnit;

		private string sourceLabel;

		private string firstLocalId;

		private string secondLocalId;

		private IEnumerator<ReferenceRecord> sharedPartsEnumerator;

		private ReferenceRecord sharedPart;

		private IEnumerator<ReferenceRecord> registryNumberEnumerator;

		private ReferenceRecord registryNumberItem;

		private IEnumerator<ReferenceRecord> shareCountEnumerator;

		private ReferenceRecord shareCountItem;

		private IEnumerator<ReferenceRecord> denominatorEnumerator;

		private ReferenceRecord denominatorItem;

		private IEnumerator<ReferenceRecord> groupEnumerator;

		private ReferenceRecord groupItem;

		private IEnumerator<ReferenceRecord> landEnumerator;

		private ReferenceRecord landItem;

		private IEnumerator<ReferenceRecord> commonPartEnumerator;

		private ReferenceRecord commonPartItem;

		private IEnumerator<ReferenceRecord> localityEnumerator;

		private ReferenceRecord localityItem;
	}

	// An unfinished repeat of DiffEgbObjects(EGB_AdresPodmiotu) in RelationQueries.10.cs: it has no
	// MoveNext, Current or GetEnumerator and nothing creates it, so it stays out of the build.
#if false
	private sealed partial class SubjectAddressEnumerator:System.Collections.Generic.IEnumerable<ReferenceRecord>, System.Collections.IEnumerable, System.Collections.Generic.IEnumerator<ReferenceRecord>, System.IDisposable, System.Collections.IEnumerator
	{
		/// <summary>
		/// -2 means enumerable not yet enumerated, 0 means ready, -1 means finished. Values from -3
		/// down mean a section is running, and positive values mean it is paused after a yield.
		/// </summary>
		private int State;

		private ReferenceRecord CurrentRecord;

		private int ManagedThreadId;

		private GMLLib2.EGiB.EGB_AdresPodmiotu FirstAddress;

		/// <summary>
		/// Public input. It is copied into FirstAddress when an enumerator is handed out.
		/// </summary>
		public GMLLib2.EGiB.EGB_AdresPodmiotu FirstAddress2;

		private GMLLib2.EGiB.EGB_AdresPodmiotu SecondAddress;

		public GMLLib2.EGiB.EGB_AdresPodmiotu SecondAddress2;

		/// <summary>
		/// The address sections run in this order: object, country, city, postal code, street,
		/// building number, unit number.
		/// </summary>
		private string RecordKind;

		private string FirstLocalId;

		private string SecondLocalId;

		private IEnumerator<ReferenceRecord> ObjectRecordsEnumerator;

		private ReferenceRecord ObjectRecord;

		private IEnumerator<ReferenceRecord> CountryRecordsEnumerator;

		private ReferenceRecord CountryRecord;

		private IEnumerator<ReferenceRecord> CityRecordsEnumerator;

		private ReferenceRecord CityRecord;

		private IEnumerator<ReferenceRecord> PostalCodeRecordsEnumerator;

		private ReferenceRecord PostalCodeRecord;

		private IEnumerator<ReferenceRecord> StreetRecordsEnumerator;

		private ReferenceRecord StreetRecord;

		private IEnumerator<ReferenceRecord> BuildingNumberRecordsEnumerator;

		private ReferenceRecord BuildingNumberRecord;

		private IEnumerator<ReferenceRecord> UnitNumberRecordsEnumerator;

		private ReferenceRecord UnitNumberRecord;

		[System.Diagnostics.DebuggerHidden]
		public SubjectAddressEnumerator(int state)
		{
			this.State = state;
			this.ManagedThreadId = System.Environment.CurrentManagedThreadId;
		}

		[System.Diagnostics.DebuggerHidden]
		void System.IDisposable.Dispose()
		{
			// As in the other enumerators, the running state and the paused state of a section
			// both release that section's single open inner enumerator.
			switch (this.State)
			{
			case -3:
			case 1:
				try
				{
				}
				finally
				{
					this.DisposeObjectRecords();
				}
				break;
			case -4:
			case 2:
				try
				{
				}
				finally
				{
					this.DisposeCountryRecords();
				}
				break;
			case -5:
			case 3:
				try
				{
				}
				finally
				{
					this.DisposeCityRecords();
				}
				break;
			case -6:
			case 4:
				try
				{
				}
				finally
				{
					this.DisposePostalCodeRecords();
				}
				break;
			case -7:
			case 5:
				try
				{
				}
				finally
				{
					this.DisposeStreetRecords();
				}
				break;
			case -8:
			case 6:
				try
				{
				}
				finally
				{
					this.DisposeBuildingNumberRecords();
				}
				break;
			case -9:
			case 7:
				try
				{
				}
				finally
				{
					this.DisposeUnitNumberRecords();
				}
				break;
			}
		}
	}
#endif
}}
