/*
 * Wraps one EGB_UdzialWeWladaniu and exposes it as read-only string properties for display, each
 * recomputed on every read from the OwnershipShare field. The subject-related getters type-test
 * the referenced subject in a fixed order (natural person, institution, group entity, land
 * community, marriage), format whichever matches, and return null when none does. The address
 * columns go through two private helpers, GetSubjectAddress and GetCorrespondenceAddress, which
 * each pick one address object. The descriptive PodmiotUdzialuWeWladaniu builds its own address
 * text, and adds it only when the AppSettings flag Raporty_AdreswNazwiePodmiotu is on. Labels and
 * separators come from StringTable entries.
 */
using A = ExControls;
using System;
using System.Windows.Forms;
using System.ComponentModel;
using GMLLib2;
using GMLLib2.EGiB;
using App.DataBrowser;
using App.Resources;
using EgibReference;

namespace Cadastre
{
   /// <summary>
   /// The class-level DisplayName and Category come from System.ComponentModel. The DisplayIndex
   /// values on the properties below run consecutively from 0x0A to 0x23, one per property.
   /// </summary>
   [DisplayName("Udział we władaniu")]
   [Category("Ewidencja gruntów i budynków")]
   public class OwnershipShareView : EgibObject
    {
      /// <summary>
      /// Set by the constructor, and every property reads through it. Getters that apply ?. to it
      /// return null for a null share. PrzedmiotUdzialuWladania, the denominator check in Udzial,
      /// the name getters and both address helpers dereference it directly, so they need it set.
      /// </summary>
      public EGB_UdzialWeWladaniu OwnershipShare;

      [Browsable(false)]
      public override GMLLib2.GML.FeatureMember FeatureMember => OwnershipShare;

      [Browsable(true)]
      [A.DisplayIndex((byte)0x0A)]
      [Category("Referencje")]
      [DisplayName(@"PODMIOT")]
      [Description("Podmiot ewidencyjny, który dysponuje udziałem we władaniu")]
      [A.ColumnWidth(400)]
      [A.Multiline(true)]
      public string PodmiotUdzialuWeWladaniu
      {
         get
         {
            // Natural person comes first: the azN format is applied to the PersonView conversion
            // of the person.
            EGB_OsobaFizyczna fiz = OwnershipShare?.PodmiotUdzialuWeWladaniu?.TargetObject as EGB_OsobaFizyczna;
            if (fiz != null)
            {
               string opis = string.Format(StringTable.azN(), (PersonView)fiz);
               // The permanent-residence address wins. The registration address is used only when
               // the permanent-residence reference is missing or does not resolve.
               if (AppSettings.Default.Raporty_AdreswNazwiePodmiotu)
               {
                  // Each address is trimmed after ToString and follows the StringAt1123 string.
                  if (fiz.AdresStalegoPobytu?.TargetObject != null)
                     opis += StringTable.StringAt1123() + ((EGB_AdresPodmiotuData)fiz.AdresStalegoPobytu.TargetObject).ToString()?.Trim();
                  else if (AppSettings.Default.Raporty_AdreswNazwiePodmiotu && fiz.AdresZameldowania?.TargetObject != null)
                     opis += StringTable.StringAt1123() + ((EGB_AdresPodmiotuData)fiz.AdresZameldowania.TargetObject).ToString()?.Trim();
               }
               return opis;
            }

            // Institutions, and group entities below, follow the same pattern with their seat
            // address and their own format string.
            EGB_Instytucja inst = OwnershipShare?.PodmiotUdzialuWeWladaniu?.TargetObject as EGB_Instytucja;
            if (inst != null)
            {
               string opis = string.Format(StringTable.azn(), (InstitutionView)inst);
               if (AppSettings.Default.Raporty_AdreswNazwiePodmiotu && inst.AdresSiedziby?.TargetObject != null)
                  opis += StringTable.StringAt1123() + ((EGB_AdresPodmiotuData)inst.AdresSiedziby.TargetObject).ToString()?.Trim();
               return opis;
            }

            EGB_PodmiotGrupowy podmg = OwnershipShare?.PodmiotUdzialuWeWladaniu?.TargetObject as EGB_PodmiotGrupowy;
            if (podmg != null)
            {
               string opis = string.Format(StringTable.azO(), (GroupEntityRow)podmg);
               if (AppSettings.Default.Raporty_AdreswNazwiePodmiotu && podmg.AdresSiedziby?.TargetObject != null)
                  opis += StringTable.StringAt1123() + ((EGB_AdresPodmiotuData)podmg.AdresSiedziby.TargetObject).ToString()?.Trim();
               return opis;
            }

            EGB_WspolnotaGruntowa wspgr = OwnershipShare?.PodmiotUdzialuWeWladaniu?.TargetObject as EGB_WspolnotaGruntowa;
            if (wspgr != null)
            {
               // For a land community the address is the seat of its managing company, reached
               // through two references. A break anywhere in that chain leaves only the formatted
               // name.
               string opis = string.Format(StringTable.azo(), (LandCommunity)wspgr);
               if (AppSettings.Default.Raporty_AdreswNazwiePodmiotu && wspgr.SpolkaZarzadajaca?.TargetObject?.AdresSiedziby?.TargetObject != null)
                  opis += StringTable.StringAt1123() + ((EGB_AdresPodmiotuData)wspgr.SpolkaZarzadajaca.TargetObject.AdresSiedziby.TargetObject).ToString()?.Trim();
               return opis;
            }

            EGB_Malzenstwo malz = OwnershipShare?.PodmiotUdzialuWeWladaniu?.TargetObject as EGB_Malzenstwo;
            if (malz != null)
            {
               // Either spouse reference may be missing or unresolved. A missing spouse
               // contributes no address.
               EGB_OsobaFizyczna fiz1 = malz.OsobaFizyczna2?.TargetObject;
               EGB_OsobaFizyczna fiz2 = malz.OsobaFizyczna3?.TargetObject;
               string opis = string.Format(StringTable.azP(), (MarriageView)malz);
               string adr1 = null, adr2 = null;

               // Each spouse's address is chosen independently, with the same
               // permanent-then-registration preference as for a single person.
               if (fiz1 != null && AppSettings.Default.Raporty_AdreswNazwiePodmiotu && fiz1.AdresStalegoPobytu?.TargetObject != null)
                  adr1 = ((EGB_AdresPodmiotuData)fiz1.AdresStalegoPobytu.TargetObject).ToString()?.Trim();
               else if (fiz1 != null && AppSettings.Default.Raporty_AdreswNazwiePodmiotu && fiz1.AdresZameldowania?.TargetObject != null)
                  adr1 = ((EGB_AdresPodmiotuData)fiz1.AdresZameldowania.TargetObject).ToString()?.Trim();

               if (fiz2 != null && AppSettings.Default.Raporty_AdreswNazwiePodmiotu && fiz2.AdresStalegoPobytu?.TargetObject != null)
                  adr2 = ((EGB_AdresPodmiotuData)fiz2.AdresStalegoPobytu.TargetObject).ToString()?.Trim();
               else if (fiz2 != null && AppSettings.Default.Raporty_AdreswNazwiePodmiotu && fiz2.AdresZameldowania?.TargetObject != null)
                  adr2 = ((EGB_AdresPodmiotuData)fiz2.AdresZameldowania.TargetObject).ToString()?.Trim();

               if (!string.IsNullOrEmpty(adr1))
                  opis += StringTable.StringAt1123() + adr1;
               // The second address is skipped when it equals the first as a string, so a shared
               // address appears once. For example, two spouses whose addresses both trim to the
               // same text add one StringAt1123-prefixed address, while differing texts add two.
               if (!string.IsNullOrEmpty(adr2) && adr2 != adr1)
                  opis += StringTable.StringAt1123() + adr2;

               return opis;
            }

            // Any other subject type, or an unresolved subject, gives null.
            return null;
         }
      }


      [Browsable(true)]
      [A.Visible(false)]
      [A.DisplayIndex((byte)0x0B)]
      [Category("Referencje")]
      [DisplayName(@"PODMIOT (IIP)")]
      [Description("Identyfikator IIP podmiotu")]
      [A.ColumnWidth(450)]
      public string PodmiotUdzialuWeWladaniuIIP
      {
         get
         {
            // The IIP identifier is formatted by the identifier's own ResolveLocalId method. A null anywhere
            // along the chain gives null.
            return OwnershipShare?.PodmiotUdzialuWeWladaniu?.TargetObject?.IdIIP?.ResolveLocalId(true);
         }
      }


      [Browsable(true)]
      [A.Visible(false)]
      [A.DisplayIndex((byte)0x0C)]
      [Category("Referencje")]
      [DisplayName(@"PODMIOT (SKŁADOWE)")]
      [Description("Podmiot ewidencyjny, który dysponuje udziałem we własności lub samoistnym posiadaniu (składowe)")]
      [A.ColumnWidth(1000)]
      [A.Multiline(true)]
      public string PodmiotUdzialuWeWladaniuSkladowe
      {
         get
         {
            EGB_OsobaFizyczna fiz = OwnershipShare?.PodmiotUdzialuWeWladaniu?.TargetObject as EGB_OsobaFizyczna;
            // A person passes ten values positionally to the azp format, from first name through
            // death information. Any reordering here must be matched in that format string.
            if (fiz != null)
               return string.Format(StringTable.azp(), new object[] { fiz?.PierwszeImie, fiz?.DrugieImie, fiz?.PierwszyCzlonNazwiska, fiz?.DrugiCzlonNazwiska, fiz?.ImieOjca, fiz?.ImieMatki, fiz?.Pesel, fiz?.Plec, fiz?.Status, fiz?.InformacjaOSmierci });

            EGB_Instytucja inst = OwnershipShare?.PodmiotUdzialuWeWladaniu?.TargetObject as EGB_Instytucja;
            // Institutions and group entities share the azQ format with the same four fields, so
            // they render alike.
            if (inst != null)
               return string.Format(StringTable.azQ(), new object[] { inst?.NazwaPelna, inst?.NazwaSkrocona, inst?.Regon, inst?.Status });

            EGB_PodmiotGrupowy podmg = OwnershipShare?.PodmiotUdzialuWeWladaniu?.TargetObject as EGB_PodmiotGrupowy;
            if (podmg != null)
               return string.Format(StringTable.azQ(), new object[] { podmg?.NazwaPelna, podmg?.NazwaSkrocona, podmg?.Regon, podmg?.Status });

            EGB_WspolnotaGruntowa wspgr = OwnershipShare?.PodmiotUdzialuWeWladaniu?.TargetObject as EGB_WspolnotaGruntowa;
            // A land community passes its own name followed by the managing company's four fields.
            // A missing company makes those four null.
            if (wspgr != null)
               return string.Format(StringTable.azq(), new object[] { wspgr?.Nazwa, wspgr?.SpolkaZarzadajaca?.TargetObject?.NazwaPelna, wspgr?.SpolkaZarzadajaca?.TargetObject?.NazwaSkrocona, wspgr?.SpolkaZarzadajaca?.TargetObject?.Regon, wspgr?.SpolkaZarzadajaca?.TargetObject?.Status });

            EGB_Malzenstwo malz = OwnershipShare?.PodmiotUdzialuWeWladaniu?.TargetObject as EGB_Malzenstwo;
            // A marriage passes twenty values: the ten person fields for OsobaFizyczna2, then the
            // same ten for OsobaFizyczna3. String.Format writes null arguments as empty text, so a
            // missing spouse leaves its slots blank rather than failing.
            if (malz != null)
               return string.Format(StringTable.azR(), new object[] { malz.OsobaFizyczna2?.TargetObject?.PierwszeImie, malz.OsobaFizyczna2?.TargetObject?.DrugieImie, malz.OsobaFizyczna2?.TargetObject?.PierwszyCzlonNazwiska, malz.OsobaFizyczna2?.TargetObject?.DrugiCzlonNazwiska, malz.OsobaFizyczna2?.TargetObject?.ImieOjca, malz.OsobaFizyczna2?.TargetObject?.ImieMatki, malz.OsobaFizyczna2?.TargetObject?.Pesel, malz.OsobaFizyczna2?.TargetObject?.Plec, malz.OsobaFizyczna2?.TargetObject?.Status, malz.OsobaFizyczna2?.TargetObject?.InformacjaOSmierci, malz.OsobaFizyczna3?.TargetObject?.PierwszeImie, malz.OsobaFizyczna3?.TargetObject?.DrugieImie, malz.OsobaFizyczna3?.TargetObject?.PierwszyCzlonNazwiska, malz.OsobaFizyczna3?.TargetObject?.DrugiCzlonNazwiska, malz.OsobaFizyczna3?.TargetObject?.ImieOjca, malz.OsobaFizyczna3?.TargetObject?.ImieMatki, malz.OsobaFizyczna3?.TargetObject?.Pesel, malz.OsobaFizyczna3?.TargetObject?.Plec, malz.OsobaFizyczna3?.TargetObject?.Status, malz.OsobaFizyczna3?.TargetObject?.InformacjaOSmierci });

            return null;
         }
      }


      [Browsable(true)]
      [A.DisplayIndex((byte)0x0D)]
      [Category("Referencje")]
      [DisplayName(@"PRZEDMIOT")]
      [Description("Jednostka rejestrowa, z którą związany jest udział we władaniu")]
      [A.ColumnWidth(160)]
      [A.Multiline(true)]
      public string PrzedmiotUdzialuWladania
      {
         get
         {
            // The three registration-unit subtypes pick azr, azS or azs as the prefix, and in each
            // case the inherited DescribeReference describes the same reference. Any other or
            // unresolved target yields null.
            if (OwnershipShare.PrzedmiotUdzialuWladania?.TargetObject is EGB_JednostkaRejestrowaGruntow)
               return StringTable.azr() + DescribeReference<EGB_UdzialWeWladaniu, EGB_JednostkaRejestrowa>(OwnershipShare.PrzedmiotUdzialuWladania);
            else if (OwnershipShare.PrzedmiotUdzialuWladania?.TargetObject is EGB_JednostkaRejestrowaBudynkow)
               return StringTable.azS() + DescribeReference<EGB_UdzialWeWladaniu, EGB_JednostkaRejestrowa>(OwnershipShare.PrzedmiotUdzialuWladania);
            else if (OwnershipShare.PrzedmiotUdzialuWladania?.TargetObject is EGB_JednostkaRejestrowaLokali)
               return StringTable.azs() + DescribeReference<EGB_UdzialWeWladaniu, EGB_JednostkaRejestrowa>(OwnershipShare.PrzedmiotUdzialuWladania);
            else
               return null;
         }
      }


      [Browsable(true)]
      [A.Visible(false)]
      [A.DisplayIndex((byte)0x0E)]
      [Category("Referencje")]
      [DisplayName(@"PRZEDMIOT (IIP)")]
      [Description("Identyfikator IIP przedmiotu")]
      [A.ColumnWidth(450)]
      public string PrzedmiotUdzialuWladaniaIIP
      {
         get
         {
            return OwnershipShare?.PrzedmiotUdzialuWladania?.TargetObject?.IdIIP?.ResolveLocalId(true);
         }
      }


      /// <summary>
      /// The target unit is passed to OwnershipRight.DescribeRealEstate as is, including null when
      /// the reference is missing or unresolved.
      /// </summary>
      [Browsable(true)]
      [A.DisplayIndex((byte)0x0F)]
      [Category("Referencje")]
      [DisplayName(@"NIERUCHOMOŚCI")]
      [Description("Działki, budynki i lokale dla jednostki rejestrowej")]
      [A.ColumnWidth(220)]
      [A.Multiline(true)]
      public string Nieruchomosci => OwnershipRight.DescribeRealEstate(OwnershipShare?.PrzedmiotUdzialuWladania?.TargetObject);


      /// <summary>
      /// The label comes from App.Geometry.LabelAttribute.GetLabel. A null share passes null to it.
      /// </summary>
      [Browsable(true)]
      [A.DisplayIndex((byte)0x10)]
      [Category("Atrybuty")]
      [DisplayName(@"RODZAJ WŁADANIA")]
      [Description("Rodzaj władania")]
      [A.ColumnWidth(100)]
      public string RodzajWladania => App.Geometry.LabelAttribute.GetLabel(OwnershipShare?.RodzajWladania);


      [Browsable(true)]
      [A.DisplayIndex((byte)0x11)]
      [Category("Atrybuty")]
      [DisplayName(@"UDZIAŁ")]
      [Description("Udział we władaniu")]
      [A.ColumnWidth(60)]
      public string Udzial
      {
         get
         {
            // Builds the numerator, then StringAt1198 and the denominator, so numerator 1 and
            // denominator 4 give "1" + StringAt1198 + "4". With no denominator only the numerator
            // shows. With no numerator but a denominator, the text starts with StringAt1198,
            // because null concatenates as empty.
            string ul = OwnershipShare?.LicznikUlamkaOkreslajacegoWartoscUdzialu?.ToString();

            if (OwnershipShare.MianownikUlamkaOkreslajacegoWartoscUdzialu != null)
               ul += StringTable.StringAt1198() + OwnershipShare.MianownikUlamkaOkreslajacegoWartoscUdzialu;

            return ul;
         }
      }


      [Browsable(true)]
      [A.DisplayIndex((byte)0x12)]
      [Category("Atrybuty")]
      [DisplayName(@"NAZWA PODMIOTU")]
      [Description("Nazwa pełna podmiotu")]
      [A.ColumnWidth(150)]
      public string NazwaPodmiotu
      {
         get
         {
            EGB_OsobaFizyczna fiz = OwnershipShare.PodmiotUdzialuWeWladaniu?.TargetObject as EGB_OsobaFizyczna;
            // A person's name is the ToString of its PersonView. Institutions and group entities
            // use their full name, and a land community uses its name.
            if (fiz != null)
               return ((PersonView)fiz)?.ToString();

            EGB_Instytucja inst = OwnershipShare.PodmiotUdzialuWeWladaniu?.TargetObject as EGB_Instytucja;
            if (inst != null)
               return inst.NazwaPelna;

            EGB_PodmiotGrupowy podmg = OwnershipShare.PodmiotUdzialuWeWladaniu?.TargetObject as EGB_PodmiotGrupowy;
            if (podmg != null)
               return podmg.NazwaPelna;

            EGB_WspolnotaGruntowa wspgr = OwnershipShare.PodmiotUdzialuWeWladaniu?.TargetObject as EGB_WspolnotaGruntowa;
            if (wspgr != null)
               return wspgr.Nazwa;

            EGB_Malzenstwo malz = OwnershipShare.PodmiotUdzialuWeWladaniu?.TargetObject as EGB_Malzenstwo;
            if (malz != null)
            {
               // Spouse names are joined by StringAt1197. A missing spouse gives an empty side,
               // since null concatenates as empty, so the separator still appears.
               string na1 = ((PersonView)malz.OsobaFizyczna2?.TargetObject)?.ToString();
               string na2 = ((PersonView)malz.OsobaFizyczna3?.TargetObject)?.ToString();
               return na1 + StringTable.StringAt1197() + na2;
            }

            return null;
         }
      }


      [Browsable(true)]
      [A.DisplayIndex((byte)0x13)]
      [Category("Atrybuty")]
      [DisplayName(@"NAZWA SKRÓCONA PODMIOTU")]
      [Description("Nazwa skrócona podmiotu")]
      [A.ColumnWidth(150)]
      public string NazwaSkroconaPodmiotu
      {
         get
         {
            EGB_OsobaFizyczna fiz = OwnershipShare.PodmiotUdzialuWeWladaniu?.TargetObject as EGB_OsobaFizyczna;
            // A person's short name is the GetSortName of its PersonView.
            if (fiz != null)
               return ((PersonView)fiz)?.GetSortName();

            EGB_Instytucja inst = OwnershipShare.PodmiotUdzialuWeWladaniu?.TargetObject as EGB_Instytucja;
            if (inst != null)
               return inst.NazwaSkrocona;

            EGB_PodmiotGrupowy podmg = OwnershipShare.PodmiotUdzialuWeWladaniu?.TargetObject as EGB_PodmiotGrupowy;
            if (podmg != null)
               return podmg.NazwaSkrocona;

            // This getter has no land-community branch, so a land community falls through to null,
            // unlike in NazwaPodmiotu.
            EGB_Malzenstwo malz = OwnershipShare.PodmiotUdzialuWeWladaniu?.TargetObject as EGB_Malzenstwo;
            if (malz != null)
            {
               string na1 = ((PersonView)malz.OsobaFizyczna2?.TargetObject)?.GetSortName();
               string na2 = ((PersonView)malz.OsobaFizyczna3?.TargetObject)?.GetSortName();
               return na1 + StringTable.StringAt1197() + na2;
            }

            return null;
         }
      }


      [Browsable(true)]
      [A.DisplayIndex((byte)0x14)]
      [Category("Referencje")]
      [DisplayName(@"ADRES PODMIOTU")]
      [Description("Adres podmiotu")]
      [A.ColumnWidth(250)]
      [A.Multiline(true)]
      public string AdresPodmiotu
      {
         get
         {
            // Formats the address chosen by GetSubjectAddress through the EGB_AdresPodmiotuData
            // cast and its ToString. No address gives null.
            return ((EGB_AdresPodmiotuData)GetSubjectAddress())?.ToString();
         }
      }


      [Browsable(true)]
      [A.Visible(false)]
      [A.DisplayIndex((byte)0x15)]
      [Category("Referencje")]
      [DisplayName(@"ADRES PODMIOTU (SKŁADOWE)")]
      [Description("Adres podmiotu (składowe)")]
      [A.ColumnWidth(1000)]
      public string AdresPodmiotuSkladowe
      {
         get
         {
            var a = GetSubjectAddress();
            // All six labels are always emitted, and with no address every value slot is empty, so
            // the result is never null.
            return $"{StringTable.azT()}{a?.Kraj}{StringTable.azt()}{a?.Miejscowosc}{StringTable.azU()}{a?.KodPocztowy}{StringTable.azu()}{a?.Ulica}{StringTable.azV()}{a?.NumerPorzadkowy}{StringTable.azv()}{a?.NumerLokalu}";
         }
      }


      [Browsable(true)]
      [A.Visible(false)]
      [A.DisplayIndex((byte)0x16)]
      [Category("Referencje")]
      [DisplayName(@"ADRES PODMIOTU (KRAJ)")]
      [Description("Adres podmiotu (kraj)")]
      [A.ColumnWidth(150)]
      public string AdresPodmiotuKraj
      {
         get
         {
            // Each single-field address getter calls GetSubjectAddress again, so these columns
            // always come from the same object as AdresPodmiotu.
            return GetSubjectAddress()?.Kraj;
         }
      }


      [Browsable(true)]
      [A.Visible(false)]
      [A.DisplayIndex((byte)0x17)]
      [Category("Referencje")]
      [DisplayName(@"ADRES PODMIOTU (MIEJSCOWOŚĆ)")]
      [Description("Adres podmiotu (miejscowość)")]
      [A.ColumnWidth(200)]
      public string AdresPodmiotuMiejscowosc
      {
         get
         {
            return GetSubjectAddress()?.Miejscowosc;
         }
      }


      [Browsable(true)]
      [A.Visible(false)]
      [A.DisplayIndex((byte)0x18)]
      [Category("Referencje")]
      [DisplayName(@"ADRES PODMIOTU (KOD POCZTOWY)")]
      [Description("Adres podmiotu (kod pocztowy)")]
      [A.ColumnWidth(100)]
      public string AdresPodmiotuKodPocztowy
      {
         get
         {
            return GetSubjectAddress()?.KodPocztowy;
         }
      }


      [Browsable(true)]
      [A.Visible(false)]
      [A.DisplayIndex((byte)0x19)]
      [Category("Referencje")]
      [DisplayName(@"ADRES PODMIOTU (ULICA)")]
      [Description("Adres podmiotu (ulica)")]
      [A.ColumnWidth(250)]
      public string AdresPodmiotuUlica
      {
         get
         {
            return GetSubjectAddress()?.Ulica;
         }
      }


      [Browsable(true)]
      [A.Visible(false)]
      [A.DisplayIndex((byte)0x1A)]
      [Category("Referencje")]
      [DisplayName(@"ADRES PODMIOTU (NR PORZĄDKOWY)")]
      [Description("Adres podmiotu (nr porządkowy)")]
      [A.ColumnWidth(100)]
      public string AdresPodmiotuNumerPorzadkowy
      {
         get
         {
            return GetSubjectAddress()?.NumerPorzadkowy;
         }
      }


      [Browsable(true)]
      [A.Visible(false)]
      [A.DisplayIndex((byte)0x1B)]
      [Category("Referencje")]
      [DisplayName(@"ADRES PODMIOTU (NR LOKALU)")]
      [Description("Adres podmiotu (nr lokalu)")]
      [A.ColumnWidth(100)]
      public string AdresPodmiotuNumerLokalu
      {
         get
         {
            return GetSubjectAddress()?.NumerLokalu;
         }
      }


      [Browsable(true)]
      [A.DisplayIndex((byte)0x1C)]
      [Category("Referencje")]
      [DisplayName(@"ADRES KORES PODMIOTU")]
      [Description("Adres korespondencyjny podmiotu")]
      [A.ColumnWidth(250)]
      [A.Multiline(true)]
      public string AdresKoresPodmiotu
      {
         get
         {
            // Only natural persons and marriages have a correspondence address here. Other
            // subjects give null.
            return ((EGB_AdresPodmiotuData)GetCorrespondenceAddress())?.ToString();
         }
      }


      [Browsable(true)]
      [A.Visible(false)]
      [A.DisplayIndex((byte)0x1D)]
      [Category("Referencje")]
      [DisplayName(@"ADRES KORES PODMIOTU (SKŁADOWE)")]
      [Description("Adres korespondencyjny podmiotu (składowe)")]
      [A.ColumnWidth(1000)]
      public string AdresyKorespondencyjnePodmiotowSkladowe
      {
         get
         {
            var a = GetCorrespondenceAddress();
            // Same layout as the subject-address components, over GetCorrespondenceAddress.
            return $"{StringTable.azT()}{a?.Kraj}{StringTable.azt()}{a?.Miejscowosc}{StringTable.azU()}{a?.KodPocztowy}{StringTable.azu()}{a?.Ulica}{StringTable.azV()}{a?.NumerPorzadkowy}{StringTable.azv()}{a?.NumerLokalu}";
         }
      }


      [Browsable(true)]
      [A.Visible(false)]
      [A.DisplayIndex((byte)0x1E)]
      [Category("Referencje")]
      [DisplayName(@"ADRES KORES PODMIOTU (KRAJ)")]
      [Description("Adres korespondencyjny podmiotu (kraj)")]
      [A.ColumnWidth(150)]
      public string AdresKoresPodmiotuKraj
      {
         get
         {
            // The per-field correspondence getters mirror the subject-address ones, each calling
            // GetCorrespondenceAddress afresh.
            return GetCorrespondenceAddress()?.Kraj;
         }
      }


      [Browsable(true)]
      [A.Visible(false)]
      [A.DisplayIndex((byte)0x1F)]
      [Category("Referencje")]
      [DisplayName(@"ADRES KORES PODMIOTU (MIEJSCOWOŚĆ)")]
      [Description("Adres korespondencyjny podmiotu (miejscowość)")]
      [A.ColumnWidth(200)]
      public string AdresKoresPodmiotuMiejscowosc
      {
         get
         {
            return GetCorrespondenceAddress()?.Miejscowosc;
         }
      }


      [Browsable(true)]
      [A.Visible(false)]
      [A.DisplayIndex((byte)0x20)]
      [Category("Referencje")]
      [DisplayName(@"ADRES KORES PODMIOTU (KOD POCZTOWY)")]
      [Description("Adres korespondencyjny podmiotu (kod pocztowy)")]
      [A.ColumnWidth(100)]
      public string AdresKoresPodmiotuKodPocztowy
      {
         get
         {
            return GetCorrespondenceAddress()?.KodPocztowy;
         }
      }


      [Browsable(true)]
      [A.Visible(false)]
      [A.DisplayIndex((byte)0x21)]
      [Category("Referencje")]
      [DisplayName(@"ADRES KORES PODMIOTU (ULICA)")]
      [Description("Adres korespondencyjny podmiotu (ulica)")]
      [A.ColumnWidth(250)]
      public string AdresKoresPodmiotuUlica
      {
         get
         {
            return GetCorrespondenceAddress()?.Ulica;
         }
      }


      [Browsable(true)]
      [A.Visible(false)]
      [A.DisplayIndex((byte)0x22)]
      [Category("Referencje")]
      [DisplayName(@"ADRES KORES PODMIOTU (NR PORZĄDKOWY)")]
      [Description("Adres korespondencyjny podmiotu (nr porządkowy)")]
      [A.ColumnWidth(100)]
      public string AdresKoresPodmiotuNumerPorzadkowy
      {
         get
         {
            return GetCorrespondenceAddress()?.NumerPorzadkowy;
         }
      }


      [Browsable(true)]
      [A.Visible(false)]
      [A.DisplayIndex((byte)0x23)]
      [Category("Referencje")]
      [DisplayName(@"ADRES KORES PODMIOTU (NR LOKALU)")]
      [Description("Adres korespondencyjny podmiotu (nr lokalu)")]
      [A.ColumnWidth(100)]
      public string AdresKoresPodmiotuNumerLokalu
      {
         get
         {
            return GetCorrespondenceAddress()?.NumerLokalu;
         }
      }



      /// <summary>
      /// Null maps to null instead of a wrapper. Callers converting a possibly missing share
      /// therefore get null rather than a view whose direct-dereferencing getters would throw.
      /// </summary>
      public static explicit operator OwnershipShareView(EGB_UdzialWeWladaniu udzialWelratu)
      {
         return udzialWelratu != null ? new OwnershipShareView(udzialWelratu) : null;
      }
      /// <summary>
      /// Stores the argument without checking it for null. See the OwnershipShare field for which
      /// getters then still work.
      /// </summary>
      public OwnershipShareView(EGB_UdzialWeWladaniu udzialWelratu)
     {
         this.OwnershipShare = udzialWelratu;
      }

      /// <summary>
      /// Returns the address object behind the subject-address columns. For a person this is the
      /// registration address (AdresZameldowania), not the permanent-residence one preferred by
      /// PodmiotUdzialuWeWladaniu. Institutions and group entities use their seat, and a land
      /// community uses its managing company's seat.
      /// </summary>
      EGB_AdresPodmiotu GetSubjectAddress()
      {
         EGB_OsobaFizyczna fiz = OwnershipShare.PodmiotUdzialuWeWladaniu?.TargetObject as EGB_OsobaFizyczna;
         if (fiz != null)
            return fiz.AdresZameldowania?.TargetObject;

         EGB_Instytucja inst = OwnershipShare.PodmiotUdzialuWeWladaniu?.TargetObject as EGB_Instytucja;
         if (inst != null)
            return inst.AdresSiedziby?.TargetObject;

         EGB_PodmiotGrupowy podmg = OwnershipShare.PodmiotUdzialuWeWladaniu?.TargetObject as EGB_PodmiotGrupowy;
         if (podmg != null)
            return podmg.AdresSiedziby?.TargetObject;

         EGB_WspolnotaGruntowa wspgr = OwnershipShare.PodmiotUdzialuWeWladaniu?.TargetObject as EGB_WspolnotaGruntowa;
         if (wspgr != null)
            return wspgr.SpolkaZarzadajaca?.TargetObject?.AdresSiedziby?.TargetObject;

         EGB_Malzenstwo malz = OwnershipShare.PodmiotUdzialuWeWladaniu?.TargetObject as EGB_Malzenstwo;
         if (malz != null)
         {
            // A marriage yields one address. Spouse 2's registration address is returned whenever
            // that reference exists, even if it does not resolve, in which case the result is
            // null. Spouse 3 is tried only when spouse 2 has no such reference. In that branch the
            // spouse-2 side of the comparison is null, so the test passes exactly when spouse 3's
            // address resolves. The object casts force reference comparison instead of any
            // overloaded equality.
            if (malz.OsobaFizyczna2?.TargetObject?.AdresZameldowania != null)
               return malz.OsobaFizyczna2.TargetObject.AdresZameldowania.TargetObject;
            else if (malz.OsobaFizyczna3?.TargetObject?.AdresZameldowania != null && (object)malz.OsobaFizyczna3?.TargetObject?.AdresZameldowania.TargetObject != (object)malz.OsobaFizyczna2?.TargetObject?.AdresZameldowania?.TargetObject)
               return malz.OsobaFizyczna3.TargetObject.AdresZameldowania.TargetObject;
         }

         return null;
      }

      /// <summary>
      /// Returns the address behind the correspondence columns. For a person this is the
      /// permanent-residence address (AdresStalegoPobytu). For a marriage it is the same
      /// spouse-2-then-spouse-3 choice as in GetSubjectAddress, applied to that address.
      /// Institutions, group entities and land communities are not checked and give null.
      /// </summary>
      EGB_AdresPodmiotu GetCorrespondenceAddress()
      {
         EGB_OsobaFizyczna fiz = OwnershipShare.PodmiotUdzialuWeWladaniu?.TargetObject as EGB_OsobaFizyczna;
         if (fiz != null)
            return fiz.AdresStalegoPobytu?.TargetObject;

         EGB_Malzenstwo malz = OwnershipShare.PodmiotUdzialuWeWladaniu?.TargetObject as EGB_Malzenstwo;
         if (malz != null)
         {
            if (malz.OsobaFizyczna2?.TargetObject?.AdresStalegoPobytu != null)
               return malz.OsobaFizyczna2.TargetObject.AdresStalegoPobytu.TargetObject;
            else if (malz.OsobaFizyczna3?.TargetObject?.AdresStalegoPobytu != null && (object)malz.OsobaFizyczna3?.TargetObject?.AdresStalegoPobytu.TargetObject != (object)malz.OsobaFizyczna2?.TargetObject?.AdresStalegoPobytu?.TargetObject)
               return malz.OsobaFizyczna3.TargetObject.AdresStalegoPobytu.TargetObject;
         }

         return null;
      }

      public override string ToString()
      {
         // Joins the share value, StringAt1089 and the subject-unit description. A null part adds
         // nothing, so an unresolved unit leaves just the share and the separator.
         return Udzial + StringTable.StringAt1089() + PrzedmiotUdzialuWladania;
      }

      public string SanitizeOwnerName()
      {
         // Replaces five StringTable strings in the full subject description with CachedString2,
         // one after another, so later replacements also see text produced by earlier ones. The
         // description must be non-null, which needs a subject of one of the five handled types.
         // Otherwise the first Replace call throws NullReferenceException.
         return PodmiotUdzialuWeWladaniu.Replace(StringTable.azW(), StringTable.CachedString2()).Replace(StringTable.azw(), StringTable.CachedString2()).Replace(StringTable.azX(), StringTable.CachedString2()).Replace(StringTable.azx(), StringTable.CachedString2()).Replace(StringTable.azY(), StringTable.CachedString2());
      }
   }
}
