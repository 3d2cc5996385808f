using System;

namespace Cadastre
{
    using System.Collections.Generic;
    using App.Strings;
    using GMLLib2.GESUT;

    public static partial class RelationQueries
       {
        /// <summary>
        /// Yields report rows for one pair of sewer devices. First come the attribute changes from
        /// the device diff A, then the device kind comparison from CompareValues. The object serves as
        /// both the sequence and its cursor, and the state field decides which one it is acting as.
        /// </summary>
        private sealed class SewerDeviceEnumerator : System.Collections.Generic.IEnumerable<ReferenceRecord>, System.Collections.IEnumerable, System.Collections.Generic.IEnumerator<ReferenceRecord>, System.IDisposable, System.Collections.IEnumerator
        {
            private int state;
            private ReferenceRecord current;
            private int initialThreadId;
            private GMLLib2.GESUT.GES_UrzadzeniaSiecKanalizacyjna firstDevice;
            public GMLLib2.GESUT.GES_UrzadzeniaSiecKanalizacyjna FirstDevice;
            private GMLLib2.GESUT.GES_UrzadzeniaSiecKanalizacyjna secondDevice;
            public GMLLib2.GESUT.GES_UrzadzeniaSiecKanalizacyjna SecondDevice;
            private string sessionKey;
            private string firstLocalId;
            private string secondLocalId;
            private IEnumerator<ReferenceRecord> firstEnumerator;
            private ReferenceRecord firstItem;
            private IEnumerator<ReferenceRecord> secondEnumerator;
            private ReferenceRecord secondItem;

            [System.Diagnostics.DebuggerHidden]
            public SewerDeviceEnumerator(int initialState)
        {
            state = initialState;
            initialThreadId = System.Environment.CurrentManagedThreadId;
        }

            [System.Diagnostics.DebuggerHidden]
void System.IDisposable.Dispose()
        {
            // States -3 and 1 mean the attribute cursor is live, and -4 and 2 mean the kind cursor
            // is live. All other states own nothing, so disposing before the first MoveNext or
            // after the end does nothing.
            switch(state) {
            case -3:
            case 1:
            {
            try {
                } finally {
                this.DisposeFirstEnumerator();
            }
            break;
            }
            case -4:
            case 2:
            {
            try {
                } finally {
                this.DisposeSecondEnumerator();
            }
            break;
            }
            }
        }

            /// <summary>
            /// State 0 starts a pass, 1 resumes after an attribute row, 2 resumes after a kind row.
            /// Any other value, including -1 after a finished or failed pass, makes this return
            /// false at once, so a used cursor never restarts.
            /// </summary>
            bool System.Collections.IEnumerator.MoveNext()
        {
        bool completed = false;
        try {
        int currentState = state;
        switch(currentState)
        {
        case 0:
        {
        // State is set to -1 before the setup calls. If A throws here, Dispose then has
        // no inner cursor to release.
        state = -1;
        sessionKey = StringDecoder.Text249();
        // Either device may be null, for example when a record exists in only one survey version.
        // The null-conditional chain then leaves the id null instead of throwing.
        this.firstLocalId = firstDevice?.IdIIP?.LokalnyId;
        this.secondLocalId = secondDevice?.IdIIP?.LokalnyId;
        firstEnumerator = RelationQueries.DiffLinkedDevices(firstDevice, secondDevice).GetEnumerator();
        state = -3;
        break;
        }
        case 1:
        {
        state = -3;
        firstItem = null;
        break;
        }
        case 2:
        {
        state = -4;
        secondItem = null;
        break;
        }
        default:
        {
        completed = true;
        return false;
        }
        }
        // Both phases run through this one block. A resume in state 2 skips the attribute phase
        // and goes straight to the kind cursor below.
        if (state == -3) {
        if (firstEnumerator.MoveNext()) {
        firstItem = firstEnumerator.Current;
        this.current = new ReferenceRecord
        {
        Name = firstLocalId,
        ShortName = secondLocalId,
        Description = sessionKey,
        Note = firstItem.Note,
        Reference = firstItem.Reference,
        Key = firstItem.Key,
        Payload = firstDevice,
        Tag = secondDevice
        };
        state = 1;
        completed = true;
        return true;
        }
        // The attribute cursor is released before the kind cursor is created, so at most one inner
        // cursor is open at a time. Dispose depends on that to know which one to close.
        this.DisposeFirstEnumerator();
        firstEnumerator = null;
        // The kind comparison receives possibly null kinds when either device is null. How
        // CompareValues handles null is decided there.
        secondEnumerator = RelationQueries.CompareValues(firstDevice?.RodzajUrzadzenia, secondDevice?.RodzajUrzadzenia).GetEnumerator();
        state = -4;
        }
        if (secondEnumerator.MoveNext()) {
        secondItem = secondEnumerator.Current;
        this.current = new ReferenceRecord
        {
            Name = firstLocalId,
        ShortName = secondLocalId,
        Description = sessionKey,
        Note = StringDecoder.Text244(),
        Reference = secondItem.Reference,
        Key = secondItem.Key,
        Payload = firstDevice,
        Tag = secondDevice
        };
        state = 2;
        completed = true;
        return true;
        }
        this.DisposeSecondEnumerator();
        secondEnumerator = null;
        completed = true;
        return false;
        }
        finally {
            // completed stays false only if an exception escaped. The cursor is then disposed so
            // the inner enumerator is not left open, and state ends at -1.
            if (!completed)
            ((System.IDisposable)this).Dispose();
        }
        }

        /// <summary>
        /// Setting state to -1 first means any later MoveNext returns false. This holds even when
        /// the inner Dispose throws.
        /// </summary>
        private void DisposeFirstEnumerator()
        {
            state = -1;
            if (firstEnumerator != null) firstEnumerator.Dispose();
        }

        private void DisposeSecondEnumerator()
        {
            state = -1;
            if (secondEnumerator != null) secondEnumerator.Dispose();
        }

        ReferenceRecord System.Collections.Generic.IEnumerator<ReferenceRecord>.Current
        {
        [System.Diagnostics.DebuggerHidden]
        get
        {
        return current;
        }
        }

            [System.Diagnostics.DebuggerHidden]
void System.Collections.IEnumerator.Reset()
        {
        // Reset is not supported. Call GetEnumerator again to walk the pair a second time.
        throw new System.NotSupportedException();
        }

        object System.Collections.IEnumerator.Current
        {
        [System.Diagnostics.DebuggerHidden]
        get
        {
        return current;
        }
        }

            [System.Diagnostics.DebuggerHidden]
System.Collections.Generic.IEnumerator<ReferenceRecord> System.Collections.Generic.IEnumerable<ReferenceRecord>.GetEnumerator()
        {
            SewerDeviceEnumerator enumerator;
            // The instance hands itself out only while it is still in state -2 and on the thread
            // that built it. A second call, or a call from another thread, gets a fresh cursor in
            // state 0, so parallel walks do not share positions.
            if (state == -2 && initialThreadId == System.Environment.CurrentManagedThreadId) {
                state = 0;
                enumerator = this;
            } else return new SewerDeviceEnumerator(0) {
            firstDevice = FirstDevice,
            secondDevice = SecondDevice
            };
            // The public fields are copied in here, so the devices set on the sequence before
            // enumeration are the ones compared.
            enumerator.firstDevice = FirstDevice;
            enumerator.secondDevice = SecondDevice;
            return enumerator;
        }

            [System.Diagnostics.DebuggerHidden]
System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return ((System.Collections.Generic.IEnumerable<ReferenceRecord>)this).GetEnumerator();
        }
        }

        /// <summary>
        /// Same two-phase walk as the sewer enumerator, for power network devices, with its own
        /// session label.
        /// </summary>
        private sealed class ElectricDeviceEnumerator : System.Collections.Generic.IEnumerable<ReferenceRecord>, System.Collections.IEnumerable, System.Collections.Generic.IEnumerator<ReferenceRecord>, System.IDisposable, System.Collections.IEnumerator
        {
            private int state;
            private ReferenceRecord current;
            private int initialThreadId;
            private GMLLib2.GESUT.GES_UrzadzeniaSiecElektroenergetyczna firstDevice;
            public GMLLib2.GESUT.GES_UrzadzeniaSiecElektroenergetyczna FirstDevice;
            private GMLLib2.GESUT.GES_UrzadzeniaSiecElektroenergetyczna secondDevice;
            public GMLLib2.GESUT.GES_UrzadzeniaSiecElektroenergetyczna SecondDevice;
            private string sessionKey;
            private string firstLocalId;
            private string secondLocalId;
            private IEnumerator<ReferenceRecord> firstEnumerator;
            private ReferenceRecord firstItem;
            private IEnumerator<ReferenceRecord> secondEnumerator;
            private ReferenceRecord secondItem;

            [System.Diagnostics.DebuggerHidden]
            public ElectricDeviceEnumerator(int initialState)
        {
            state = initialState;
            initialThreadId = System.Environment.CurrentManagedThreadId;
        }

            /// <summary>
            /// States -3 and 1 own the attribute cursor, and -4 and 2 own the kind cursor. Other
            /// states have nothing to release.
            /// </summary>
            [System.Diagnostics.DebuggerHidden]
void System.IDisposable.Dispose()
        {
            switch(state) {
            case -3:
            case 1:
            {
            try {
                } finally {
                this.DisposeFirstEnumerator();
            }
            break;
            }
            case -4:
            case 2:
            {
            try {
                } finally {
                this.DisposeSecondEnumerator();
            }
            break;
            }
            }
        }

            /// <summary>
            /// Resumes by state: 0 starts, 1 continues attribute rows, 2 continues kind rows.
            /// Anything else ends the sequence.
            /// </summary>
            bool System.Collections.IEnumerator.MoveNext()
        {
        bool completed = false;
        try {
        int currentState = state;
        switch(currentState)
        {
        case 0:
        {
        state = -1;
        sessionKey = StringDecoder.Text250();
        this.firstLocalId = firstDevice?.IdIIP?.LokalnyId;
        this.secondLocalId = secondDevice?.IdIIP?.LokalnyId;
        firstEnumerator = RelationQueries.DiffLinkedDevices(firstDevice, secondDevice).GetEnumerator();
        state = -3;
        break;
        }
        case 1:
        {
        state = -3;
        firstItem = null;
        break;
        }
        case 2:
        {
        state = -4;
        secondItem = null;
        break;
        }
        default:
        {
        completed = true;
        return false;
        }
        }
        if (state == -3) {
        if (firstEnumerator.MoveNext()) {
        firstItem = firstEnumerator.Current;
        this.current = new ReferenceRecord
        {
        Name = firstLocalId,
        ShortName = secondLocalId,
        Description = sessionKey,
        Note = firstItem.Note,
        Reference = firstItem.Reference,
        Key = firstItem.Key,
        Payload = firstDevice,
        Tag = secondDevice
        };
        state = 1;
        completed = true;
        return true;
        }
        // The attribute cursor is closed before the kind cursor opens, so Dispose never has to
        // close both.
        this.DisposeFirstEnumerator();
        firstEnumerator = null;
        secondEnumerator = RelationQueries.CompareValues(firstDevice?.RodzajUrzadzenia, secondDevice?.RodzajUrzadzenia).GetEnumerator();
        state = -4;
        }
        if (secondEnumerator.MoveNext()) {
        secondItem = secondEnumerator.Current;
        this.current = new ReferenceRecord
        {
            Name = firstLocalId,
        ShortName = secondLocalId,
        Description = sessionKey,
        Note = StringDecoder.Text244(),
        Reference = secondItem.Reference,
        Key = secondItem.Key,
        Payload = firstDevice,
        Tag = secondDevice
        };
        state = 2;
        completed = true;
        return true;
        }
        this.DisposeSecondEnumerator();
        secondEnumerator = null;
        completed = true;
        return false;
        }
        finally {
            // This path is reached only by an exception. Disposing releases whichever inner cursor
            // is live.
            if (!completed)
            ((System.IDisposable)this).Dispose();
        }
        }

        private void DisposeFirstEnumerator()
        {
            state = -1;
            if (firstEnumerator != null) firstEnumerator.Dispose();
        }

        private void DisposeSecondEnumerator()
        {
            state = -1;
            if (secondEnumerator != null) secondEnumerator.Dispose();
        }

        ReferenceRecord System.Collections.Generic.IEnumerator<ReferenceRecord>.Current
        {
        [System.Diagnostics.DebuggerHidden]
        get
        {
        return current;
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
        return current;
        }
        }

            [System.Diagnostics.DebuggerHidden]
System.Collections.Generic.IEnumerator<ReferenceRecord> System.Collections.Generic.IEnumerable<ReferenceRecord>.GetEnumerator()
        {
            ElectricDeviceEnumerator enumerator;
            // The instance reuses itself only in state -2 on the creating thread. Otherwise it
            // returns an independent copy.
            if (state == -2 && initialThreadId == System.Environment.CurrentManagedThreadId) {
                state = 0;
                enumerator = this;
            } else return new ElectricDeviceEnumerator(0) {
            firstDevice = FirstDevice,
            secondDevice = SecondDevice
            };
            enumerator.firstDevice = FirstDevice;
            enumerator.secondDevice = SecondDevice;
            return enumerator;
        }

            [System.Diagnostics.DebuggerHidden]
System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return ((System.Collections.Generic.IEnumerable<ReferenceRecord>)this).GetEnumerator();
        }
        }

        /// <summary>
        /// Two-phase change walk for heating network devices: attribute rows first, then the device
        /// kind row or rows.
        /// </summary>
        private sealed class HeatDeviceEnumerator : System.Collections.Generic.IEnumerable<ReferenceRecord>, System.Collections.IEnumerable, System.Collections.Generic.IEnumerator<ReferenceRecord>, System.IDisposable, System.Collections.IEnumerator
        {
            private int state;
            private ReferenceRecord current;
            private int initialThreadId;
            private GMLLib2.GESUT.GES_UrzadzeniaSiecCieplownicza firstDevice;
            public GMLLib2.GESUT.GES_UrzadzeniaSiecCieplownicza FirstDevice;
            private GMLLib2.GESUT.GES_UrzadzeniaSiecCieplownicza secondDevice;
            public GMLLib2.GESUT.GES_UrzadzeniaSiecCieplownicza SecondDevice;
            private string sessionKey;
            private string firstLocalId;
            private string secondLocalId;
            private IEnumerator<ReferenceRecord> firstEnumerator;
            private ReferenceRecord firstItem;
            private IEnumerator<ReferenceRecord> secondEnumerator;
            private ReferenceRecord secondItem;

            [System.Diagnostics.DebuggerHidden]
            public HeatDeviceEnumerator(int initialState)
        {
            state = initialState;
            initialThreadId = System.Environment.CurrentManagedThreadId;
        }

            /// <summary>
            /// Which inner cursor is released follows from the state. States outside -3, 1, -4 and
            /// 2 own none.
            /// </summary>
            [System.Diagnostics.DebuggerHidden]
void System.IDisposable.Dispose()
        {
            switch(state) {
            case -3:
            case 1:
            {
            try {
                } finally {
                this.DisposeFirstEnumerator();
            }
            break;
            }
            case -4:
            case 2:
            {
            try {
                } finally {
                this.DisposeSecondEnumerator();
            }
            break;
            }
            }
        }

            /// <summary>
            /// Rows for one device pair. A null device yields a null id column instead of failing.
            /// </summary>
            bool System.Collections.IEnumerator.MoveNext()
        {
        bool completed = false;
        try {
        int currentState = state;
        switch(currentState)
        {
        case 0:
        {
        state = -1;
        sessionKey = StringDecoder.Text251();
        this.firstLocalId = firstDevice?.IdIIP?.LokalnyId;
        this.secondLocalId = secondDevice?.IdIIP?.LokalnyId;
        firstEnumerator = RelationQueries.DiffLinkedDevices(firstDevice, secondDevice).GetEnumerator();
        state = -3;
        break;
        }
        case 1:
        {
        state = -3;
        firstItem = null;
        break;
        }
        case 2:
        {
        state = -4;
        secondItem = null;
        break;
        }
        default:
        {
        completed = true;
        return false;
        }
        }
        if (state == -3) {
        if (firstEnumerator.MoveNext()) {
        firstItem = firstEnumerator.Current;
        this.current = new ReferenceRecord
        {
        Name = firstLocalId,
        ShortName = secondLocalId,
        Description = sessionKey,
        Note = firstItem.Note,
        Reference = firstItem.Reference,
        Key = firstItem.Key,
        Payload = firstDevice,
        Tag = secondDevice
        };
        state = 1;
        completed = true;
        return true;
        }
        // Only one inner cursor is open at a time. The attribute cursor is closed before the kind
        // comparison starts.
        this.DisposeFirstEnumerator();
        firstEnumerator = null;
        secondEnumerator = RelationQueries.CompareValues(firstDevice?.RodzajUrzadzenia, secondDevice?.RodzajUrzadzenia).GetEnumerator();
        state = -4;
        }
        if (secondEnumerator.MoveNext()) {
        secondItem = secondEnumerator.Current;
        this.current = new ReferenceRecord
        {
            Name = firstLocalId,
        ShortName = secondLocalId,
        Description = sessionKey,
        Note = StringDecoder.Text244(),
        Reference = secondItem.Reference,
        Key = secondItem.Key,
        Payload = firstDevice,
        Tag = secondDevice
        };
        state = 2;
        completed = true;
        return true;
        }
        this.DisposeSecondEnumerator();
        secondEnumerator = null;
        completed = true;
        return false;
        }
        finally {
            // An escaping exception disposes the live inner cursor and leaves state at -1.
            if (!completed)
            ((System.IDisposable)this).Dispose();
        }
        }

        private void DisposeFirstEnumerator()
        {
            state = -1;
            if (firstEnumerator != null) firstEnumerator.Dispose();
        }

        private void DisposeSecondEnumerator()
        {
            state = -1;
            if (secondEnumerator != null) secondEnumerator.Dispose();
        }

        ReferenceRecord System.Collections.Generic.IEnumerator<ReferenceRecord>.Current
        {
        [System.Diagnostics.DebuggerHidden]
        get
        {
        return current;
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
        return current;
        }
        }

            [System.Diagnostics.DebuggerHidden]
System.Collections.Generic.IEnumerator<ReferenceRecord> System.Collections.Generic.IEnumerable<ReferenceRecord>.GetEnumerator()
        {
            HeatDeviceEnumerator enumerator;
            // Fresh copies are handed out unless this is the first call on the creating thread in
            // state -2.
            if (state == -2 && initialThreadId == System.Environment.CurrentManagedThreadId) {
                state = 0;
                enumerator = this;
            } else return new HeatDeviceEnumerator(0) {
            firstDevice = FirstDevice,
            secondDevice = SecondDevice
            };
            enumerator.firstDevice = FirstDevice;
            enumerator.secondDevice = SecondDevice;
            return enumerator;
        }

            [System.Diagnostics.DebuggerHidden]
System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return ((System.Collections.Generic.IEnumerable<ReferenceRecord>)this).GetEnumerator();
        }
        }

        /// <summary>
        /// Two-phase change walk for gas network devices, mirroring the other kinds with its own
        /// session label.
        /// </summary>
        private sealed class GasDeviceEnumerator : System.Collections.Generic.IEnumerable<ReferenceRecord>, System.Collections.IEnumerable, System.Collections.Generic.IEnumerator<ReferenceRecord>, System.IDisposable, System.Collections.IEnumerator
        {
            private int state;
            private ReferenceRecord current;
            private int initialThreadId;
            private GMLLib2.GESUT.GES_UrzadzeniaSiecGazowa firstDevice;
            public GMLLib2.GESUT.GES_UrzadzeniaSiecGazowa FirstDevice;
            private GMLLib2.GESUT.GES_UrzadzeniaSiecGazowa secondDevice;
            public GMLLib2.GESUT.GES_UrzadzeniaSiecGazowa SecondDevice;
            private string sessionKey;
            private string firstLocalId;
            private string secondLocalId;
            private IEnumerator<ReferenceRecord> firstEnumerator;
            private ReferenceRecord firstItem;
            private IEnumerator<ReferenceRecord> secondEnumerator;
            private ReferenceRecord secondItem;

            [System.Diagnostics.DebuggerHidden]
            public GasDeviceEnumerator(int initialState)
        {
            state = initialState;
            initialThreadId = System.Environment.CurrentManagedThreadId;
        }

            /// <summary>
            /// States -3 and 1 close the attribute cursor, and -4 and 2 close the kind cursor.
            /// </summary>
            [System.Diagnostics.DebuggerHidden]
void System.IDisposable.Dispose()
        {
            switch(state) {
            case -3:
            case 1:
            {
            try {
                } finally {
                this.DisposeFirstEnumerator();
            }
            break;
            }
            case -4:
            case 2:
            {
            try {
                } finally {
                this.DisposeSecondEnumerator();
            }
            break;
            }
            }
        }

            /// <summary>
            /// States 0, 1 and 2 are the only resumable points. Any other state returns false.
            /// </summary>
            bool System.Collections.IEnumerator.MoveNext()
        {
        bool completed = false;
        try {
        int currentState = state;
        switch(currentState)
        {
        case 0:
        {
        state = -1;
        sessionKey = StringDecoder.Text252();
        this.firstLocalId = firstDevice?.IdIIP?.LokalnyId;
        this.secondLocalId = secondDevice?.IdIIP?.LokalnyId;
        firstEnumerator = RelationQueries.DiffLinkedDevices(firstDevice, secondDevice).GetEnumerator();
        state = -3;
        break;
        }
        case 1:
        {
        state = -3;
        firstItem = null;
        break;
        }
        case 2:
        {
        state = -4;
        secondItem = null;
        break;
        }
        default:
        {
        completed = true;
        return false;
        }
        }
        if (state == -3) {
        if (firstEnumerator.MoveNext()) {
        firstItem = firstEnumerator.Current;
        this.current = new ReferenceRecord
        {
        Name = firstLocalId,
        ShortName = secondLocalId,
        Description = sessionKey,
        Note = firstItem.Note,
        Reference = firstItem.Reference,
        Key = firstItem.Key,
        Payload = firstDevice,
        Tag = secondDevice
        };
        state = 1;
        completed = true;
        return true;
        }
        // The attribute cursor is released before the kind cursor is created.
        this.DisposeFirstEnumerator();
        firstEnumerator = null;
        secondEnumerator = RelationQueries.CompareValues(firstDevice?.RodzajUrzadzenia, secondDevice?.RodzajUrzadzenia).GetEnumerator();
        state = -4;
        }
        if (secondEnumerator.MoveNext()) {
        secondItem = secondEnumerator.Current;
        this.current = new ReferenceRecord
        {
            Name = firstLocalId,
        ShortName = secondLocalId,
        Description = sessionKey,
        Note = StringDecoder.Text244(),
        Reference = secondItem.Reference,
        Key = secondItem.Key,
        Payload = firstDevice,
        Tag = secondDevice
        };
        state = 2;
        completed = true;
        return true;
        }
        this.DisposeSecondEnumerator();
        secondEnumerator = null;
        completed = true;
        return false;
        }
        finally {
            // Runs only when an exception leaves MoveNext, so the inner cursor is not leaked.
            if (!completed)
            ((System.IDisposable)this).Dispose();
        }
        }

        private void DisposeFirstEnumerator()
        {
            state = -1;
            if (firstEnumerator != null) firstEnumerator.Dispose();
        }

        private void DisposeSecondEnumerator()
        {
            state = -1;
            if (secondEnumerator != null) secondEnumerator.Dispose();
        }

        ReferenceRecord System.Collections.Generic.IEnumerator<ReferenceRecord>.Current
        {
        [System.Diagnostics.DebuggerHidden]
        get
        {
        return current;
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
        return current;
        }
        }

            [System.Diagnostics.DebuggerHidden]
System.Collections.Generic.IEnumerator<ReferenceRecord> System.Collections.Generic.IEnumerable<ReferenceRecord>.GetEnumerator()
        {
            GasDeviceEnumerator enumerator;
            // Self-reuse is limited to state -2 on the creating thread, so each further caller
            // walks independently.
            if (state == -2 && initialThreadId == System.Environment.CurrentManagedThreadId) {
                state = 0;
                enumerator = this;
            } else return new GasDeviceEnumerator(0) {
            firstDevice = FirstDevice,
            secondDevice = SecondDevice
            };
            enumerator.firstDevice = FirstDevice;
            enumerator.secondDevice = SecondDevice;
            return enumerator;
        }

            [System.Diagnostics.DebuggerHidden]
System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return ((System.Collections.Generic.IEnumerable<ReferenceRecord>)this).GetEnumerator();
        }
        }

        // An unfinished repeat of CompareFeatures(GES_UrzadzeniaSiecTelekomunikacyjna) in .26: it has no
        // MoveNext, Current or GetEnumerator and nothing creates it, so it stays out of the build.
#if false
        private sealed partial class TelecomDeviceEnumerator : System.Collections.Generic.IEnumerable<ReferenceRecord>, System.Collections.IEnumerable, System.Collections.Generic.IEnumerator<ReferenceRecord>, System.IDisposable, System.Collections.IEnumerator
        {
            private int state;
            private ReferenceRecord current;
            private int initialThreadId;
            private GMLLib2.GESUT.GES_UrzadzeniaSiecTelekomunikacyjna firstDevice;
            public GMLLib2.GESUT.GES_UrzadzeniaSiecTelekomunikacyjna FirstDevice;
            private GMLLib2.GESUT.GES_UrzadzeniaSiecTelekomunikacyjna secondDevice;
            public GMLLib2.GESUT.GES_UrzadzeniaSiecTelekomunikacyjna SecondDevice;
            private string sessionKey;
            private string firstLocalId;
            private string secondLocalId;
            private IEnumerator<ReferenceRecord> firstEnumerator;
            private ReferenceRecord firstItem;
            private IEnumerator<ReferenceRecord> secondEnumerator;
            private ReferenceRecord secondItem;

            /// <summary>
            /// The creating thread is recorded so that GetEnumerator can tell whether self-reuse is
            /// allowed.
            /// </summary>
            [System.Diagnostics.DebuggerHidden]
            public TelecomDeviceEnumerator(int initialState)
        {
            state = initialState;
            initialThreadId = System.Environment.CurrentManagedThreadId;
        }

            [System.Diagnostics.DebuggerHidden]
void System.IDisposable.Dispose()
        {
            // States -3 and 1 take the first release path, and states -4 and 2 take the second.
            // Other states release nothing.
            switch(state) {
            case -3:
            case 1:
            {
            try {
                } finally {
                this.a();
            }
            break;
            }
            case -4:
            case 2:
            {
            try {
                } finally {
                this.B();
            }
            break;
            }
            }
        }
        }
#endif
    }
}
