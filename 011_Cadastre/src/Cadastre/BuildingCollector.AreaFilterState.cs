/*
 * Declares the fields of one object that serves both as a sequence of ExportRecord values and as
 * its own enumerator, with progress tracked in an integer state. The constructor stores the
 * starting state and the id of the creating thread. Dispose reads that state and calls
 * DisposeEntries only when it is -3 or 1. The remaining fields hold records, a WKT reader,
 * geometry and cadastral-object lists, six registry-unit enumerators and a kind enumerator.
 */
using System;
using System.Collections.Generic;
using NetTopologySuite.IO;
using GMLLib2;
using NetTopologySuite.Geometries;
using System.Runtime.CompilerServices;
using GMLLib2.EGiB;
using IGeometry = NetTopologySuite.Geometries.Geometry;
using System.Diagnostics;
using NetTopologySuite.Utilities;
using System.Collections;
using Feature = App.Geometry.IGmlClassInfo;
using CadastralObject = App.Geometry.IMapFeature;

namespace Cadastre
{
    public partial class BuildingCollector
    {
        private sealed partial class GeometryIterator : IEnumerable<ExportRecord>, IEnumerable, IEnumerator<ExportRecord>, IDisposable, IEnumerator
        {
            /// <summary>
            /// Integer position of the enumeration; Dispose compares it against -3 and 1 to decide
            /// whether DisposeEntries must run.
            /// </summary>
            private int state;

            private ExportRecord current;

            /// <summary>
            /// Set once in the constructor from Environment.CurrentManagedThreadId and not changed
            /// anywhere in this class.
            /// </summary>
            private int initialThreadId;

            private IGeometry geometry;

            /// <summary>
            /// Public and separate from the private geometry field above, so assigning one does not
            /// set the other.
            /// </summary>
            public IGeometry Geometry;

            private IEnumerable<ExportRecord> source;

            /// <summary>
            /// Public counterpart of the private source field; the two are distinct fields.
            /// </summary>
            public IEnumerable<ExportRecord> Items;

            public BuildingCollector Owner;

            private GeometryFilter context;

            private WKTReader wktReader;

            private IEnumerator<ExportRecord> entries;

            private ExportRecord entry;

            private List<IGeometry> geometries;

            private List<CadastralObject> units;

            private EGB_LokalSamodzielny standaloneUnit;

            private EGB_PomieszczeniePrzynalezneDoLokalu apartmentUnit;

            private EGB_Zmiana change;

            private EGB_OperatTechniczny technicalReport;

            private EGB_Dokument document;

            private EGB_JednostkaRejestrowa registryUnit;

            private EGB_Podmiot subject;

            private EGB_UdzialWeWlasnosci ownershipShare;

            private EGB_UdzialWeWladaniu possessionShare;

            private EGB_AdresNieruchomosci propertyAddress;

            private EGB_AdresPodmiotu subjectAddress;

            private CadastralObject kind;

            private Feature label;

            private IEnumerator<EGB_JednostkaRejestrowa> registryUnitEnumA;

            private EGB_JednostkaRejestrowa currentRegistryUnitA;

            private IEnumerator<EGB_JednostkaRejestrowa> registryUnitEnumB;

            private EGB_JednostkaRejestrowa currentRegistryUnitB;

            private IEnumerator<EGB_JednostkaRejestrowa> registryUnitEnumC;

            private EGB_JednostkaRejestrowa currentRegistryUnitC;

            private IEnumerator<EGB_JednostkaRejestrowa> registryUnitEnumD;

            private EGB_JednostkaRejestrowa currentRegistryUnitD;

            private IEnumerator<EGB_JednostkaRejestrowa> registryUnitEnumE;

            private EGB_JednostkaRejestrowa lastRegistryUnit;

            private IEnumerator<EGB_JednostkaRejestrowa> registryUnitEnumF;

            private EGB_JednostkaRejestrowa pendingRegistryUnit;

            /// <summary>
            /// Held as a struct enumerator over a List, so copying this field copies its position.
            /// </summary>
            private List<CadastralObject>.Enumerator kindEnumerator;

            private CadastralObject currentKind;

            [DebuggerHidden]
            public GeometryIterator(int initialState)
            {
                // Any value is accepted; only -3 and 1 make a later Dispose do work.
                state = initialState;
                initialThreadId = Environment.CurrentManagedThreadId;
            }

            [DebuggerHidden]
            void IDisposable.Dispose()
            {
                // Reads state into a local once, so both comparisons test the same value.
                int currentState = state;
                // Every other state, such as 0 or -2, falls through and Dispose does nothing.
                if (currentState == -3 || currentState == 1)
                {
                    try
                    {
                    }
                    finally
                    {
                        // Placed in the finally block, so it runs once control leaves the empty
                        // try.
                        DisposeEntries();
                    }
                }
            }
        }
    }
}
