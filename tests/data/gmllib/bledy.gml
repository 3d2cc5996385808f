<?xml version="1.0" encoding="utf-8"?>
<gml:FeatureCollection xmlns:gml="http://www.opengis.net/gml/3.2" xmlns:xlink="http://www.w3.org/1999/xlink" xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance" xmlns:bt="urn:talbedex:specyfikacje:gmlas:modelPodstawowy:1.0" xmlns:egb="urn:talbedex:specyfikacje:gmlas:ewidencjaGruntowBudynkow:1.0" gml:id="FC_TEST">
  <gml:boundedBy><gml:Envelope srsName="urn:ogc:def:crs:EPSG::2177"><gml:lowerCorner>6500000 5500000</gml:lowerCorner><gml:upperCorner>6500030 5500010</gml:upperCorner></gml:Envelope></gml:boundedBy>
  <gml:featureMember>
    <egb:EGB_DzialkaEwidencyjna gml:id="PL.PZGiK.994.EGiB_00000000-0000-0000-0000-0000000000D1_2020-01-02T03-04-05">
      <gml:identifier codeSpace="http://iip.gov.pl">urn:pzgik:id:PL.PZGiK.994.EGiB:00000000-0000-0000-0000-0000000000D1:2020-01-02T03:04:05</gml:identifier>
      <egb:idIIP><bt:BT_Identyfikator><bt:lokalnyId>00000000-0000-0000-0000-0000000000D1</bt:lokalnyId><bt:przestrzenNazw>PL.PZGiK.994.EGiB</bt:przestrzenNazw><bt:wersjaId>2020-01-02T03:04:05</bt:wersjaId></bt:BT_Identyfikator></egb:idIIP>
      <egb:startObiekt>2020-01-02T03:04:05</egb:startObiekt>
      <egb:startWersjaObiekt>2020-01-02T03:04:05</egb:startWersjaObiekt>
      <egb:podstawaPrawnaUtworzeniaWersjiObiektu nilReason="missing"/>
      <egb:idDzialki></egb:idDzialki>
      <egb:geometria><gml:Polygon gml:id="G_D1" srsName="urn:ogc:def:crs:EPSG::2177"><gml:exterior><gml:LinearRing><gml:posList>6500000 5500000 6500010 5500000 6500010 5500010 6500000 5500010 6500000 5500000</gml:posList></gml:LinearRing></gml:exterior></gml:Polygon></egb:geometria>
      <egb:numerKW>GL1G/00012345/6</egb:numerKW>
      <egb:powierzchniaEwidencyjna uom="ha">0.0100</egb:powierzchniaEwidencyjna>
      <egb:punktGranicyDzialki nilReason="unknown"/>
      <egb:punktGranicyDzialki nilReason="unknown"/>
    </egb:EGB_DzialkaEwidencyjna>
  </gml:featureMember>
  <gml:featureMember>
    <egb:EGB_Budynek gml:id="PL.PZGiK.994.EGiB_00000000-0000-0000-0000-0000000000B1_2020-01-02T03-04-05">
      <gml:identifier codeSpace="http://iip.gov.pl">urn:pzgik:id:PL.PZGiK.994.EGiB:00000000-0000-0000-0000-0000000000B1:2020-01-02T03:04:05</gml:identifier>
      <egb:idIIP><bt:BT_Identyfikator><bt:lokalnyId>00000000-0000-0000-0000-0000000000B1</bt:lokalnyId><bt:przestrzenNazw>PL.PZGiK.994.EGiB</bt:przestrzenNazw><bt:wersjaId>2020-01-02T03:04:05</bt:wersjaId></bt:BT_Identyfikator></egb:idIIP>
      <egb:startObiekt>2020-01-02T03:04:05</egb:startObiekt>
      <egb:startWersjaObiekt>2020-01-02T03:04:05</egb:startWersjaObiekt>
      <egb:podstawaPrawnaUtworzeniaWersjiObiektu nilReason="missing"/>
      <egb:idBudynku>041201_1.0001.1.1_BUD</egb:idBudynku>
      <egb:geometria><gml:Polygon gml:id="G_B1" srsName="urn:ogc:def:crs:EPSG::2177"><gml:exterior><gml:LinearRing><gml:posList>6500002 5500002 6500012 5500002 6500012 5500012 6500002 5500012 6500002 5500002</gml:posList></gml:LinearRing></gml:exterior></gml:Polygon></egb:geometria>
      <egb:rodzajWgKST>110</egb:rodzajWgKST>
      <egb:liczbaKondygnacjiNadziemnych>2</egb:liczbaKondygnacjiNadziemnych>
      <egb:powZabudowy uom="m2">36</egb:powZabudowy>
      <egb:adresBudynku xlink:href="urn:pzgik:id:PL.PZGiK.994.EGiB:00000000-0000-0000-0000-0000000000A1"/>
      <egb:dzialkaZabudowanaBudynkiem xlink:href="urn:pzgik:id:PL.PZGiK.994.EGiB:00000000-0000-0000-0000-0000000000D9"/>
    </egb:EGB_Budynek>
  </gml:featureMember>
  <gml:featureMember>
    <egb:EGB_JednostkaRejestrowaGruntow gml:id="PL.PZGiK.994.EGiB_00000000-0000-0000-0000-000000000JG1_2020-01-02T03-04-05">
      <gml:identifier codeSpace="http://iip.gov.pl">urn:pzgik:id:PL.PZGiK.994.EGiB:00000000-0000-0000-0000-000000000JG1:2020-01-02T03:04:05</gml:identifier>
      <egb:idIIP><bt:BT_Identyfikator><bt:lokalnyId>00000000-0000-0000-0000-000000000JG1</bt:lokalnyId><bt:przestrzenNazw>PL.PZGiK.994.EGiB</bt:przestrzenNazw><bt:wersjaId>2020-01-02T03:04:05</bt:wersjaId></bt:BT_Identyfikator></egb:idIIP>
      <egb:startObiekt>2020-01-02T03:04:05</egb:startObiekt>
      <egb:startWersjaObiekt>2020-01-02T03:04:05</egb:startWersjaObiekt>
      <egb:idJednostkiRejestrowej>041201_1.0001.G1</egb:idJednostkiRejestrowej>
    </egb:EGB_JednostkaRejestrowaGruntow>
  </gml:featureMember>
  <gml:featureMember>
    <egb:EGB_Nieznany gml:id="X1"/>
  </gml:featureMember>
</gml:FeatureCollection>
