<?xml version="1.0" encoding="utf-8"?>
<gml:FeatureCollection xmlns:gml="http://www.opengis.net/gml/3.2" xmlns:xlink="http://www.w3.org/1999/xlink" xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance" xmlns:bt="urn:talbedex:specyfikacje:gmlas:modelPodstawowy:1.0" xmlns:os="urn:talbedex:specyfikacje:gmlas:osnowaGeodezyjna:1.0" gml:id="FC_OS">
  <gml:featureMember>
    <os:OS_PunktOsnowyWysokosciowej gml:id="PL.PZGiK.994.BDSOG_PW1">
      <gml:identifier codeSpace="http://iip.gov.pl">urn:pzgik:id:PL.PZGiK.994.BDSOG:PW1</gml:identifier>
      <os:idIIP><bt:BT_Identyfikator><bt:lokalnyId>PW1</bt:lokalnyId><bt:przestrzenNazw>PL.PZGiK.994.BDSOG</bt:przestrzenNazw><bt:wersjaId>2020-01-02T03:04:05</bt:wersjaId></bt:BT_Identyfikator></os:idIIP>
      <os:startObiekt>2020-01-02T03:04:05</os:startObiekt>
      <os:nrPkt>1001</os:nrPkt>
      <os:idD><bt:BT_ReferencjaDoObiektu><bt:idIIP><bt:BT_Identyfikator><bt:lokalnyId>D1</bt:lokalnyId><bt:przestrzenNazw>PL.PZGiK.994.EGiB</bt:przestrzenNazw><bt:wersjaId>2020-01-02T03:04:05</bt:wersjaId></bt:BT_Identyfikator></bt:idIIP></bt:BT_ReferencjaDoObiektu></os:idD>
      <os:godlo><bt:BT_ReferencjaDoObiektu><bt:idIIP><bt:BT_Identyfikator><bt:lokalnyId>G1</bt:lokalnyId><bt:przestrzenNazw>PL.PZGiK.994.BDSOG</bt:przestrzenNazw><bt:wersjaId>2020-01-02T03:04:05</bt:wersjaId></bt:BT_Identyfikator></bt:idIIP></bt:BT_ReferencjaDoObiektu></os:godlo>
      <os:stanPkt>istniejacy</os:stanPkt>
      <os:rodzajPkt>punktWezlowy</os:rodzajPkt>
      <os:odcinekLiniiNiw2 xlink:href="urn:pzgik:id:ON1"/>
    </os:OS_PunktOsnowyWysokosciowej>
  </gml:featureMember>
  <gml:featureMember>
    <os:OS_OdcinekLiniiNiwelacyjnej gml:id="ON1">
      <os:numerOdcinka>1</os:numerOdcinka>
    </os:OS_OdcinekLiniiNiwelacyjnej>
  </gml:featureMember>
  <gml:featureMember>
    <os:OS_LiniaNiwelacyjna gml:id="L1">
      <os:numerLinii>12</os:numerLinii>
      <os:numPocz>1001</os:numPocz>
      <os:numKoniec>1002</os:numKoniec>
      <os:klasaOsn>2</os:klasaOsn>
      <os:odcinekLiniiNiw1 xlink:href="urn:pzgik:id:ON1"/>
    </os:OS_LiniaNiwelacyjna>
  </gml:featureMember>
  <gml:featureMember>
    <os:OS_WektorGNSS gml:id="W1">
      <os:tmpPocz>1001</os:tmpPocz>
      <os:tmpKoniec>1002</os:tmpKoniec>
      <os:ukladGeod>PUWP2000</os:ukladGeod>
      <os:deltaX uom="m">10.5</os:deltaX>
      <os:mDeltaX uom="m">0.01</os:mDeltaX>
      <os:deltaY uom="m">-3.25</os:deltaY>
      <os:mDeltaY uom="m">0.01</os:mDeltaY>
      <os:deltaZ uom="m">0.75</os:deltaZ>
    </os:OS_WektorGNSS>
  </gml:featureMember>
  <gml:featureMember>
    <os:OS_ObserwacjaGrawimetrycznaPrzeslo gml:id="OG1">
      <os:grawConst>1.0</os:grawConst>
      <os:mDiffG>0.01</os:mDiffG>
      <os:momentObserwacji>2020-01-02T03:04:05</os:momentObserwacji>
    </os:OS_ObserwacjaGrawimetrycznaPrzeslo>
  </gml:featureMember>
  <gml:featureMember>
    <os:OS_ObserwacjaGrawimetrycznaPunkt gml:id="OP1">
      <os:wskazujeStanowisko xlink:href="urn:pzgik:id:PL.PZGiK.994.BDSOG:PW1"/>
      <os:wartoscPrzyspieszenia>981000.5</os:wartoscPrzyspieszenia>
      <os:mG>0.01</os:mG>
      <os:momentObserwacji>2020-01-02T03:04:05</os:momentObserwacji>
      <os:obsGrawPrzeslo xlink:href="urn:pzgik:id:OG1"/>
      <os:obsGrawPrzeslo xlink:href="urn:pzgik:id:OG2"/>
    </os:OS_ObserwacjaGrawimetrycznaPunkt>
  </gml:featureMember>
</gml:FeatureCollection>
