<?xml version="1.0" encoding="UTF-8"?>
<gml:FeatureCollection xmlns:gml="http://www.opengis.net/gml/3.2" xmlns:xlink="http://www.w3.org/1999/xlink" xmlns:egb="urn:gugik:specyfikacje:gmlas:ewidencjaGruntowBudynkow:1.0" xmlns:ges="urn:gugik:specyfikacje:gmlas:geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0" xmlns:rcn="urn:gugik:specyfikacje:gmlas:rejestrCenNieruchomosci:1.0" gml:id="app">
  <gml:featureMember>
    <egb:EGB_OsobaFizyczna gml:id="PL.PZGiK.1.EGiB_OF1_2021-03-01T10-00-00">
      <egb:pierwszeImie>Jan</egb:pierwszeImie>
      <egb:drugieImie>Adam</egb:drugieImie>
      <egb:pierwszyCzlonNazwiska>Kowalski</egb:pierwszyCzlonNazwiska>
      <egb:drugiCzlonNazwiska>Nowak</egb:drugiCzlonNazwiska>
      <egb:pesel>80010112345</egb:pesel>
      <egb:plec>meska</egb:plec>
    </egb:EGB_OsobaFizyczna>
  </gml:featureMember>
  <gml:featureMember>
    <egb:EGB_OsobaFizyczna gml:id="PL.PZGiK.1.EGiB_OF2_2021-03-01T10-00-00">
      <egb:pierwszeImie>Ewa</egb:pierwszeImie>
      <egb:pierwszyCzlonNazwiska>Kowalska</egb:pierwszyCzlonNazwiska>
      <egb:plec>zenska</egb:plec>
    </egb:EGB_OsobaFizyczna>
  </gml:featureMember>
  <gml:featureMember>
    <egb:EGB_Malzenstwo gml:id="PL.PZGiK.1.EGiB_M1_2021-03-01T10-00-00"/>
  </gml:featureMember>
  <gml:featureMember>
    <egb:EGB_Instytucja gml:id="PL.PZGiK.1.EGiB_I1_2021-03-01T10-00-00">
      <egb:nazwaPelna>Gmina Testowo</egb:nazwaPelna>
      <egb:nazwaSkrocona>GT</egb:nazwaSkrocona>
      <egb:regon>123456785</egb:regon>
    </egb:EGB_Instytucja>
  </gml:featureMember>
  <gml:featureMember>
    <egb:EGB_JednostkaRejestrowaGruntow gml:id="PL.PZGiK.1.EGiB_G10_2021-03-01T10-00-00">
      <egb:idJednostkiRejestrowej>146502_8.0001.10</egb:idJednostkiRejestrowej>
    </egb:EGB_JednostkaRejestrowaGruntow>
  </gml:featureMember>
  <gml:featureMember>
    <egb:EGB_JednostkaRejestrowaGruntow gml:id="PL.PZGiK.1.EGiB_G2_2021-03-01T10-00-00">
      <egb:idJednostkiRejestrowej>146502_8.0001.2</egb:idJednostkiRejestrowej>
    </egb:EGB_JednostkaRejestrowaGruntow>
  </gml:featureMember>
  <gml:featureMember>
    <egb:EGB_JednostkaRejestrowaGruntow gml:id="PL.PZGiK.1.EGiB_G9_2021-03-01T10-00-00">
      <egb:idJednostkiRejestrowej>146502_8.0002.1</egb:idJednostkiRejestrowej>
    </egb:EGB_JednostkaRejestrowaGruntow>
  </gml:featureMember>
  <gml:featureMember>
    <egb:EGB_DzialkaEwidencyjna gml:id="PL.PZGiK.1.EGiB_D1_2021-03-01T10-00-00"/>
  </gml:featureMember>
  <gml:featureMember>
    <egb:EGB_UdzialWeWlasnosci gml:id="PL.PZGiK.1.EGiB_U1_2021-03-01T10-00-00"/>
  </gml:featureMember>
  <gml:featureMember>
    <egb:EGB_JednostkaRejestrowaBudynkow gml:id="PL.PZGiK.1.EGiB_JRB1_2021-03-01T10-00-00">
      <egb:idJednostkiRejestrowej>146502_8.0001.B1</egb:idJednostkiRejestrowej>
    </egb:EGB_JednostkaRejestrowaBudynkow>
  </gml:featureMember>
  <gml:featureMember>
    <egb:EGB_Budynek gml:id="PL.PZGiK.1.EGiB_B1_2021-03-01T10-00-00">
      <egb:idBudynku>146502_8.0001.12/3.5</egb:idBudynku>
      <egb:JRBdlaBudynku xlink:href="PL.PZGiK.1.EGiB_JRB1"/>
    </egb:EGB_Budynek>
  </gml:featureMember>
  <gml:featureMember>
    <ges:GES_UrzadzeniaSiecCieplownicza gml:id="PL.PZGiK.1.GESUT_C1_2021-03-01T10-00-00">
      <ges:wladajacy>Ciepłownia Miejska</ges:wladajacy>
      <ges:idBranzowy>C-17</ges:idBranzowy>
    </ges:GES_UrzadzeniaSiecCieplownicza>
  </gml:featureMember>
  <gml:featureMember>
    <ges:GES_UrzadzeniaSiecGazowa gml:id="PL.PZGiK.1.GESUT_G1_2021-03-01T10-00-00">
      <ges:idBranzowy>G-3</ges:idBranzowy>
    </ges:GES_UrzadzeniaSiecGazowa>
  </gml:featureMember>
  <gml:featureMember>
    <ges:GES_PrzewodElektroenergetyczny gml:id="PL.PZGiK.1.GESUT_E1_2021-03-01T10-00-00"/>
  </gml:featureMember>
  <gml:featureMember>
    <rcn:RCN_Transakcja gml:id="PL.PZGiK.1.RCN_T1_2021-03-01T10-00-00">
      <rcn:oznaczenieTransakcji>T/15/2021</rcn:oznaczenieTransakcji>
      <rcn:nieruchomosc xlink:href="PL.PZGiK.1.RCN_N1"/>
    </rcn:RCN_Transakcja>
  </gml:featureMember>
  <gml:featureMember>
    <rcn:RCN_Nieruchomosc gml:id="PL.PZGiK.1.RCN_N1">
      <rcn:opis>lokal mieszkalny</rcn:opis>
    </rcn:RCN_Nieruchomosc>
  </gml:featureMember>
</gml:FeatureCollection>
