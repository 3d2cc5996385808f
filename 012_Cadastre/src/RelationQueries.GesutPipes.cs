using System.Collections.Generic;
using App.Strings;

namespace Cadastre
{
    public static partial class RelationQueries
    {
        /// <summary>
        /// Yields records lazily, so nothing runs until the caller enumerates, and each new
        /// enumeration runs the whole body again. The output order is fixed: records from
        /// DiffConduits come first, then one group per compared attribute, in the order of the
        /// loops below. Every record carries both local ids, the same category text, and both input
        /// objects as Payload and Tag.
        /// </summary>
        public static IEnumerable<ReferenceRecord> DiffSewerPipes(GMLLib2.GESUT.GES_PrzewodKanalizacyjny firstPipe, GMLLib2.GESUT.GES_PrzewodKanalizacyjny endSewer)
        {
            // The category text is read once per enumeration and stamped into every record's
            // Description, which is the only field that tells this method's output from the other
            // pipe methods'.
            string category = StringDecoder.Text232();
            // The null-conditional chain leaves the id null when a pipe or its IdIIP is null. Such
            // records are still yielded, just with a null Name or ShortName.
            string firstId = firstPipe?.IdIIP?.LokalnyId;
            // A null pipe is still handed on as null to DiffConduits and CompareValues below. The
            // ?. operators only guard the reads in this method.
            string endLocalId = endSewer?.IdIIP?.LokalnyId;
            // Connection records keep the Note produced by DiffConduits, unlike the attribute
            // loops below, which replace it with a fixed label naming the attribute.
            foreach (ReferenceRecord connection in DiffConduits(firstPipe, endSewer))
            {
                // Only Note, Reference and Key come from the inner record. Name, ShortName,
                // Description, Payload and Tag are always overwritten with this method's values,
                // so any that DiffConduits set are discarded.
                yield return new ReferenceRecord { Name = firstId, ShortName = endLocalId, Description = category, Note = connection.Note, Reference = connection.Reference, Key = connection.Key, Payload = firstPipe, Tag = endSewer };
            }
            // Each CompareValues call adds zero or more records. An attribute whose comparison
            // yields nothing simply adds nothing to the output.
            foreach (ReferenceRecord typeItem in CompareValues(firstPipe?.TypPrzewodu, endSewer?.TypPrzewodu))
            {
                // The same label is used for the TypPrzewodu comparison in all four methods of
                // this class. Only Description tells which kind of pipe the record belongs to.
                yield return new ReferenceRecord { Name = firstId, ShortName = endLocalId, Description = category, Note = StringDecoder.Text230(), Reference = typeItem.Reference, Key = typeItem.Key, Payload = firstPipe, Tag = endSewer };
            }
            foreach (ReferenceRecord kindItem in CompareValues(firstPipe?.Rodzaj, endSewer?.Rodzaj))
            {
                yield return new ReferenceRecord { Name = firstId, ShortName = endLocalId, Description = category, Note = StringDecoder.Text233(), Reference = kindItem.Reference, Key = kindItem.Key, Payload = firstPipe, Tag = endSewer };
            }
            foreach (ReferenceRecord diameterItem in CompareValues(firstPipe?.Srednica, endSewer?.Srednica))
            {
                // The Srednica label is shared by the sewer, gas and heating methods.
                yield return new ReferenceRecord { Name = firstId, ShortName = endLocalId, Description = category, Note = StringDecoder.Text231(), Reference = diameterItem.Reference, Key = diameterItem.Key, Payload = firstPipe, Tag = endSewer };
            }
            foreach (ReferenceRecord widthItem in CompareValues(firstPipe?.WymiarPoziomy, endSewer?.WymiarPoziomy))
            {
                // The two dimension comparisons, WymiarPoziomy and WymiarPionowy, are made only
                // for sewer pipes.
                yield return new ReferenceRecord { Name = firstId, ShortName = endLocalId, Description = category, Note = StringDecoder.Text234(), Reference = widthItem.Reference, Key = widthItem.Key, Payload = firstPipe, Tag = endSewer };
            }
            foreach (ReferenceRecord heightItem in CompareValues(firstPipe?.WymiarPionowy, endSewer?.WymiarPionowy))
            {
                yield return new ReferenceRecord { Name = firstId, ShortName = endLocalId, Description = category, Note = StringDecoder.Text235(), Reference = heightItem.Reference, Key = heightItem.Key, Payload = firstPipe, Tag = endSewer };
            }
            yield break;
        }
        /// <summary>
        /// Follows the sewer method's pattern but compares only the shared conduit data and
        /// TypPrzewodu. For example, if DiffConduits yields two records and the TypPrzewodu
        /// comparison yields one, enumeration gives three records, the two conduit records first.
        /// </summary>
        public static IEnumerable<ReferenceRecord> DiffElectricPipes(GMLLib2.GESUT.GES_PrzewodElektroenergetyczny firstPipe, GMLLib2.GESUT.GES_PrzewodElektroenergetyczny secondPipe)
        {
            // The category text differs from the other methods, so records from different pipe
            // kinds can be told apart when they are merged into one list.
            string category = StringDecoder.Text236();
            string firstId = firstPipe?.IdIIP?.LokalnyId;
            string secondId = secondPipe?.IdIIP?.LokalnyId;
            foreach (ReferenceRecord connection in DiffConduits(firstPipe, secondPipe))
            {
                yield return new ReferenceRecord { Name = firstId, ShortName = secondId, Description = category, Note = connection.Note, Reference = connection.Reference, Key = connection.Key, Payload = firstPipe, Tag = secondPipe };
            }
            foreach (ReferenceRecord typeItem in CompareValues(firstPipe?.TypPrzewodu, secondPipe?.TypPrzewodu))
            {
                yield return new ReferenceRecord { Name = firstId, ShortName = secondId, Description = category, Note = StringDecoder.Text230(), Reference = typeItem.Reference, Key = typeItem.Key, Payload = firstPipe, Tag = secondPipe };
            }
            yield break;
        }
        /// <summary>
        /// Same pattern as the electric method, with a third step comparing Srednica after
        /// TypPrzewodu.
        /// </summary>
        public static IEnumerable<ReferenceRecord> DiffGasPipes(GMLLib2.GESUT.GES_PrzewodGazowy firstPipe, GMLLib2.GESUT.GES_PrzewodGazowy secondPipe)
        {
            string category = StringDecoder.Text237();
            string firstId = firstPipe?.IdIIP?.LokalnyId;
            string secondId = secondPipe?.IdIIP?.LokalnyId;
            foreach (ReferenceRecord connection in DiffConduits(firstPipe, secondPipe))
            {
                yield return new ReferenceRecord { Name = firstId, ShortName = secondId, Description = category, Note = connection.Note, Reference = connection.Reference, Key = connection.Key, Payload = firstPipe, Tag = secondPipe };
            }
            // The TypPrzewodu records are yielded only after the DiffConduits sequence is used up,
            // so a caller that stops early may never see the attribute records.
            foreach (ReferenceRecord typeItem in CompareValues(firstPipe?.TypPrzewodu, secondPipe?.TypPrzewodu))
            {
                yield return new ReferenceRecord { Name = firstId, ShortName = secondId, Description = category, Note = StringDecoder.Text230(), Reference = typeItem.Reference, Key = typeItem.Key, Payload = firstPipe, Tag = secondPipe };
            }
            foreach (ReferenceRecord diameterItem in CompareValues(firstPipe?.Srednica, secondPipe?.Srednica))
            {
                yield return new ReferenceRecord { Name = firstId, ShortName = secondId, Description = category, Note = StringDecoder.Text231(), Reference = diameterItem.Reference, Key = diameterItem.Key, Payload = firstPipe, Tag = secondPipe };
            }
            yield break;
        }
        /// <summary>
        /// Has the same steps and the same order as the gas method. Only the category text and the
        /// parameter types differ.
        /// </summary>
        public static IEnumerable<ReferenceRecord> DiffHeatingPipes(GMLLib2.GESUT.GES_PrzewodCieplowniczy firstPipe, GMLLib2.GESUT.GES_PrzewodCieplowniczy pipeB)
        {
            string category = StringDecoder.Text239();
            string firstId = firstPipe?.IdIIP?.LokalnyId;
            string localIdB = pipeB?.IdIIP?.LokalnyId;
            foreach (ReferenceRecord connection in DiffConduits(firstPipe, pipeB))
            {
                yield return new ReferenceRecord { Name = firstId, ShortName = localIdB, Description = category, Note = connection.Note, Reference = connection.Reference, Key = connection.Key, Payload = firstPipe, Tag = pipeB };
            }
            foreach (ReferenceRecord currentB in CompareValues(firstPipe?.TypPrzewodu, pipeB?.TypPrzewodu))
            {
                yield return new ReferenceRecord { Name = firstId, ShortName = localIdB, Description = category, Note = StringDecoder.Text230(), Reference = currentB.Reference, Key = currentB.Key, Payload = firstPipe, Tag = pipeB };
            }
            // The Srednica records come last, so they follow all conduit and TypPrzewodu records
            // in the output.
            foreach (ReferenceRecord currentC in CompareValues(firstPipe?.Srednica, pipeB?.Srednica))
            {
                yield return new ReferenceRecord { Name = firstId, ShortName = localIdB, Description = category, Note = StringDecoder.Text231(), Reference = currentC.Reference, Key = currentC.Key, Payload = firstPipe, Tag = pipeB };
            }
            yield break;
        }

    }
}
