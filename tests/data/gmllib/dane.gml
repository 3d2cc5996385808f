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
      <egb:idDzialki>041201_1.0001.1</egb:idDzialki>
      <egb:geometria><gml:Polygon gml:id="G_D1" srsName="urn:ogc:def:crs:EPSG::2177"><gml:exterior><gml:LinearRing><gml:posList>6500000 5500000 6500010 5500000 6500010 5500010 6500000 5500010 6500000 5500000</gml:posList></gml:LinearRing></gml:exterior></gml:Polygon></egb:geometria>
      <egb:numerKW>GL1G/00012345/6</egb:numerKW>
      <egb:powierzchniaEwidencyjna uom="ha">0.0100</egb:powierzchniaEwidencyjna>
      <egb:adresDzialki xlink:href="urn:pzgik:id:PL.PZGiK.994.EGiB:00000000-0000-0000-0000-0000000000A1"/>
      <egb:punktGranicyDzialki xlink:href="urn:pzgik:id:PL.PZGiK.994.EGiB:00000000-0000-0000-0000-0000000000P1"/>
      <egb:punktGranicyDzialki nilReason="unknown"/>
      <egb:punktGranicyDzialki nilReason="unknown"/>
    </egb:EGB_DzialkaEwidencyjna>
  </gml:featureMember>
  <gml:featureMember>
    <egb:EGB_DzialkaEwidencyjna gml:id="PL.PZGiK.994.EGiB_00000000-0000-0000-0000-0000000000D2_2020-01-02T03-04-05">
      <gml:identifier codeSpace="http://iip.gov.pl">urn:pzgik:id:PL.PZGiK.994.EGiB:00000000-0000-0000-0000-0000000000D2:2020-01-02T03:04:05</gml:identifier>
      <egb:idIIP><bt:BT_Identyfikator><bt:lokalnyId>00000000-0000-0000-0000-0000000000D2</bt:lokalnyId><bt:przestrzenNazw>PL.PZGiK.994.EGiB</bt:przestrzenNazw><bt:wersjaId>2020-01-02T03:04:05</bt:wersjaId></bt:BT_Identyfikator></egb:idIIP>
      <egb:startObiekt>2020-01-02T03:04:05</egb:startObiekt>
      <egb:startWersjaObiekt>2020-01-02T03:04:05</egb:startWersjaObiekt>
      <egb:podstawaPrawnaUtworzeniaWersjiObiektu nilReason="missing"/>
      <egb:idDzialki>041201_1.0001.2</egb:idDzialki>
      <egb:geometria><gml:Polygon gml:id="G_D2" srsName="urn:ogc:def:crs:EPSG::2177"><gml:exterior><gml:LinearRing><gml:posList>6500010 5500000 6500020 5500000 6500020 5500010 6500010 5500010 6500010 5500000</gml:posList></gml:LinearRing></gml:exterior></gml:Polygon></egb:geometria>
      <egb:numerKW>GL1G/00012345/6</egb:numerKW>
      <egb:powierzchniaEwidencyjna uom="ha">0.0100</egb:powierzchniaEwidencyjna>
      <egb:punktGranicyDzialki xlink:href="urn:pzgik:id:PL.PZGiK.994.EGiB:00000000-0000-0000-0000-0000000000P1"/>
      <egb:punktGranicyDzialki nilReason="unknown"/>
      <egb:punktGranicyDzialki nilReason="unknown"/>
    </egb:EGB_DzialkaEwidencyjna>
  </gml:featureMember>
  <gml:featureMember>
    <egb:EGB_DzialkaEwidencyjna gml:id="PL.PZGiK.994.EGiB_00000000-0000-0000-0000-0000000000D3_2020-01-02T03-04-05">
      <gml:identifier codeSpace="http://iip.gov.pl">urn:pzgik:id:PL.PZGiK.994.EGiB:00000000-0000-0000-0000-0000000000D3:2020-01-02T03:04:05</gml:identifier>
      <egb:idIIP><bt:BT_Identyfikator><bt:lokalnyId>00000000-0000-0000-0000-0000000000D3</bt:lokalnyId><bt:przestrzenNazw>PL.PZGiK.994.EGiB</bt:przestrzenNazw><bt:wersjaId>2020-01-02T03:04:05</bt:wersjaId></bt:BT_Identyfikator></egb:idIIP>
      <egb:startObiekt>2020-01-02T03:04:05</egb:startObiekt>
      <egb:startWersjaObiekt>2020-01-02T03:04:05</egb:startWersjaObiekt>
      <egb:podstawaPrawnaUtworzeniaWersjiObiektu nilReason="missing"/>
      <egb:idDzialki>041201_1.0001.3</egb:idDzialki>
      <egb:geometria><gml:Polygon gml:id="G_D3" srsName="urn:ogc:def:crs:EPSG::2177"><gml:exterior><gml:LinearRing><gml:posList>6500020 5500000 6500030 5500000 6500030 5500010 6500020 5500010 6500020 5500000</gml:posList></gml:LinearRing></gml:exterior></gml:Polygon></egb:geometria>
      <egb:numerKW>GL1G/00012345/6</egb:numerKW>
      <egb:powierzchniaEwidencyjna uom="ha">0.0100</egb:powierzchniaEwidencyjna>
      <egb:punktGranicyDzialki xlink:href="urn:pzgik:id:PL.PZGiK.994.EGiB:00000000-0000-0000-0000-0000000000P1"/>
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
      <egb:dzialkaZabudowanaBudynkiem xlink:href="urn:pzgik:id:PL.PZGiK.994.EGiB:00000000-0000-0000-0000-0000000000D1"/>
    </egb:EGB_Budynek>
  </gml:featureMember>
  <gml:featureMember>
    <egb:EGB_PunktGraniczny gml:id="PL.PZGiK.994.EGiB_00000000-0000-0000-0000-0000000000P1_2020-01-02T03-04-05">
      <gml:identifier codeSpace="http://iip.gov.pl">urn:pzgik:id:PL.PZGiK.994.EGiB:00000000-0000-0000-0000-0000000000P1:2020-01-02T03:04:05</gml:identifier>
      <egb:idIIP><bt:BT_Identyfikator><bt:lokalnyId>00000000-0000-0000-0000-0000000000P1</bt:lokalnyId><bt:przestrzenNazw>PL.PZGiK.994.EGiB</bt:przestrzenNazw><bt:wersjaId>2020-01-02T03:04:05</bt:wersjaId></bt:BT_Identyfikator></egb:idIIP>
      <egb:startObiekt>2020-01-02T03:04:05</egb:startObiekt>
      <egb:startWersjaObiekt>2020-01-02T03:04:05</egb:startWersjaObiekt>
      <egb:podstawaPrawnaUtworzeniaWersjiObiektu nilReason="missing"/>
      <egb:idPunktu>041201_1.0001.100</egb:idPunktu>
      <egb:geometria><gml:Point gml:id="G_P1" srsName="urn:ogc:def:crs:EPSG::2177"><gml:pos>6500000.00 5500000.00</gml:pos></gml:Point></egb:geometria>
      <egb:zrodloDanychZRD>1</egb:zrodloDanychZRD>
      <egb:bladPolozeniaWzgledemOsnowy>1</egb:bladPolozeniaWzgledemOsnowy>
      <egb:kodStabilizacji>3</egb:kodStabilizacji>
    </egb:EGB_PunktGraniczny>
  </gml:featureMember>
  <gml:featureMember>
    <egb:EGB_OsobaFizyczna gml:id="PL.PZGiK.994.EGiB_00000000-0000-0000-0000-000000000OF1_2020-01-02T03-04-05">
      <gml:identifier codeSpace="http://iip.gov.pl">urn:pzgik:id:PL.PZGiK.994.EGiB:00000000-0000-0000-0000-000000000OF1:2020-01-02T03:04:05</gml:identifier>
      <egb:idIIP><bt:BT_Identyfikator><bt:lokalnyId>00000000-0000-0000-0000-000000000OF1</bt:lokalnyId><bt:przestrzenNazw>PL.PZGiK.994.EGiB</bt:przestrzenNazw><bt:wersjaId>2020-01-02T03:04:05</bt:wersjaId></bt:BT_Identyfikator></egb:idIIP>
      <egb:startObiekt>2020-01-02T03:04:05</egb:startObiekt>
      <egb:startWersjaObiekt>2020-01-02T03:04:05</egb:startWersjaObiekt>
      <egb:podstawaPrawnaUtworzeniaWersjiObiektu nilReason="missing"/>
      <egb:pierwszeImie>Jan</egb:pierwszeImie>
      <egb:pierwszyCzlonNazwiska>Kowalski</egb:pierwszyCzlonNazwiska>
      <egb:pesel>80010112345</egb:pesel>
      <egb:plec>1</egb:plec>
      <egb:status>1</egb:status>
      <egb:adresOsobyFizycznej xlink:href="urn:pzgik:id:PL.PZGiK.994.EGiB:00000000-0000-0000-0000-0000000000A2"/>
    </egb:EGB_OsobaFizyczna>
  </gml:featureMember>
  <gml:featureMember>
    <egb:EGB_Adres gml:id="PL.PZGiK.994.EGiB_00000000-0000-0000-0000-0000000000A1_2020-01-02T03-04-05">
      <gml:identifier codeSpace="http://iip.gov.pl">urn:pzgik:id:PL.PZGiK.994.EGiB:00000000-0000-0000-0000-0000000000A1:2020-01-02T03:04:05</gml:identifier>
      <egb:idIIP><bt:BT_Identyfikator><bt:lokalnyId>00000000-0000-0000-0000-0000000000A1</bt:lokalnyId><bt:przestrzenNazw>PL.PZGiK.994.EGiB</bt:przestrzenNazw><bt:wersjaId>2020-01-02T03:04:05</bt:wersjaId></bt:BT_Identyfikator></egb:idIIP>
      <egb:startObiekt>2020-01-02T03:04:05</egb:startObiekt>
      <egb:startWersjaObiekt>2020-01-02T03:04:05</egb:startWersjaObiekt>
      <egb:podstawaPrawnaUtworzeniaWersjiObiektu nilReason="missing"/>
      <egb:kraj>Polska</egb:kraj>
      <egb:miejscowosc>Testowo</egb:miejscowosc>
      <egb:terytMiejscowosci>0000001</egb:terytMiejscowosci>
      <egb:ulica>Polna</egb:ulica>
      <egb:terytUlicy>00001</egb:terytUlicy>
      <egb:numerPorzadkowy>1</egb:numerPorzadkowy>
      <egb:kodPocztowy>00-001</egb:kodPocztowy>
    </egb:EGB_Adres>
  </gml:featureMember>
  <gml:featureMember>
    <egb:EGB_Adres gml:id="PL.PZGiK.994.EGiB_00000000-0000-0000-0000-0000000000A2_2020-01-02T03-04-05">
      <gml:identifier codeSpace="http://iip.gov.pl">urn:pzgik:id:PL.PZGiK.994.EGiB:00000000-0000-0000-0000-0000000000A2:2020-01-02T03:04:05</gml:identifier>
      <egb:idIIP><bt:BT_Identyfikator><bt:lokalnyId>00000000-0000-0000-0000-0000000000A2</bt:lokalnyId><bt:przestrzenNazw>PL.PZGiK.994.EGiB</bt:przestrzenNazw><bt:wersjaId>2020-01-02T03:04:05</bt:wersjaId></bt:BT_Identyfikator></egb:idIIP>
      <egb:startObiekt>2020-01-02T03:04:05</egb:startObiekt>
      <egb:startWersjaObiekt>2020-01-02T03:04:05</egb:startWersjaObiekt>
      <egb:podstawaPrawnaUtworzeniaWersjiObiektu nilReason="missing"/>
      <egb:kraj>Polska</egb:kraj>
      <egb:miejscowosc>Testowo</egb:miejscowosc>
      <egb:terytMiejscowosci>0000001</egb:terytMiejscowosci>
      <egb:ulica>Leśna</egb:ulica>
      <egb:terytUlicy>00001</egb:terytUlicy>
      <egb:numerPorzadkowy>2</egb:numerPorzadkowy>
      <egb:kodPocztowy>00-001</egb:kodPocztowy>
    </egb:EGB_Adres>
  </gml:featureMember>
</gml:FeatureCollection>
