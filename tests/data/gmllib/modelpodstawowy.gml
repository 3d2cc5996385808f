<?xml version="1.0" encoding="utf-8"?>
<gml:FeatureCollection xmlns:gml="http://www.opengis.net/gml/3.2" xmlns:xlink="http://www.w3.org/1999/xlink" xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance" xmlns:bt="urn:talbedex:specyfikacje:gmlas:modelPodstawowy:1.0" gml:id="FC_BT">
  <gml:featureMember>
    <bt:BT_Dokument gml:id="PL.PZGiK.994.BT_DOK1">
      <gml:identifier codeSpace="http://iip.gov.pl">urn:pzgik:id:PL.PZGiK.994.BT:DOK1</gml:identifier>
      <bt:idIIP><bt:BT_Identyfikator><bt:lokalnyId>DOK1</bt:lokalnyId><bt:przestrzenNazw>PL.PZGiK.994.BT</bt:przestrzenNazw><bt:wersjaId>2020-01-02T03:04:05</bt:wersjaId></bt:BT_Identyfikator></bt:idIIP>
      <bt:startObiekt>2020-01-02T03:04:05</bt:startObiekt>
      <bt:zbior xlink:href="urn:pzgik:id:PL.PZGiK.994.BT:ZB1"/>
      <bt:tytul>Operat</bt:tytul>
    </bt:BT_Dokument>
  </gml:featureMember>
  <gml:featureMember>
    <bt:BT_ZbiorDanychPrzestrzennych gml:id="PL.PZGiK.994.BT_ZB1">
      <gml:identifier codeSpace="http://iip.gov.pl">urn:pzgik:id:PL.PZGiK.994.BT:ZB1</gml:identifier>
      <bt:idIIP><bt:BT_Identyfikator><bt:lokalnyId>ZB1</bt:lokalnyId><bt:przestrzenNazw>PL.PZGiK.994.BT</bt:przestrzenNazw><bt:wersjaId>2020-01-02T03:04:05</bt:wersjaId></bt:BT_Identyfikator></bt:idIIP>
      <bt:metadane nilReason="missing"/>
      <bt:obiekt xlink:href="urn:pzgik:id:PL.PZGiK.994.BT:DOK1"/>
    </bt:BT_ZbiorDanychPrzestrzennych>
  </gml:featureMember>
  <gml:featureMember>
    <bt:KR_ObiektKarto gml:id="K1"><bt:kodKarto>KOD1</bt:kodKarto><bt:obiektPrzedstawiany><bt:BT_ReferencjaDoObiektu><bt:obiekt xlink:href="urn:pzgik:id:PL.PZGiK.994.BT:DOK1"/></bt:BT_ReferencjaDoObiektu></bt:obiektPrzedstawiany></bt:KR_ObiektKarto>
  </gml:featureMember>
</gml:FeatureCollection>
