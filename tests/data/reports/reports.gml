<?xml version="1.0" encoding="UTF-8"?>
<gml:FeatureCollection xmlns:gml="http://www.opengis.net/gml/3.2" xmlns:xlink="http://www.w3.org/1999/xlink" xmlns:egb="urn:gugik:specyfikacje:gmlas:ewidencjaGruntowBudynkow:1.0" gml:id="reports">
  <gml:featureMember>
    <egb:EGB_JednostkaRejestrowaGruntow gml:id="PL.PZGiK.1.EGiB_G1_2021-03-01T10-00-00">
      <egb:idJednostkiRejestrowej>146502_8.0001.1</egb:idJednostkiRejestrowej>
    </egb:EGB_JednostkaRejestrowaGruntow>
  </gml:featureMember>
  <gml:featureMember>
    <egb:EGB_JednostkaRejestrowaGruntow gml:id="PL.PZGiK.1.EGiB_G2_2021-03-01T10-00-00">
      <egb:idJednostkiRejestrowej>146502_8.0001.2</egb:idJednostkiRejestrowej>
    </egb:EGB_JednostkaRejestrowaGruntow>
  </gml:featureMember>
  <gml:featureMember>
    <egb:EGB_DzialkaEwidencyjna gml:id="PL.PZGiK.1.EGiB_D1_2021-03-01T10-00-00"/>
  </gml:featureMember>
  <gml:featureMember>
    <egb:EGB_DzialkaEwidencyjna gml:id="PL.PZGiK.1.EGiB_D2_2021-03-01T10-00-00"/>
  </gml:featureMember>
  <gml:featureMember>
    <egb:EGB_DzialkaEwidencyjna gml:id="PL.PZGiK.1.EGiB_D3_2021-03-01T10-00-00"/>
  </gml:featureMember>
  <gml:featureMember>
    <egb:EGB_PunktGraniczny gml:id="PL.PZGiK.1.EGiB_P1_2021-03-01T10-00-00">
      <egb:idPunktu>146502_8.0001.101</egb:idPunktu>
    </egb:EGB_PunktGraniczny>
  </gml:featureMember>
  <gml:featureMember>
    <egb:EGB_PunktGraniczny gml:id="PL.PZGiK.1.EGiB_P2_2021-03-01T10-00-00">
      <egb:idPunktu>146502_8.0001.102</egb:idPunktu>
    </egb:EGB_PunktGraniczny>
  </gml:featureMember>
  <gml:featureMember>
    <egb:EGB_PunktGraniczny gml:id="PL.PZGiK.1.EGiB_P3_2021-03-01T10-00-00">
      <egb:idPunktu>146502_8.0001.103</egb:idPunktu>
    </egb:EGB_PunktGraniczny>
  </gml:featureMember>
  <gml:featureMember>
    <egb:EGB_PunktGraniczny gml:id="PL.PZGiK.1.EGiB_P4_2021-03-01T10-00-00">
      <egb:idPunktu>146502_8.0001.104</egb:idPunktu>
    </egb:EGB_PunktGraniczny>
  </gml:featureMember>
  <gml:featureMember>
    <egb:EGB_Budynek gml:id="PL.PZGiK.1.EGiB_B1_2021-03-01T10-00-00">
      <egb:idBudynku>146502_8.0001.12/3.1</egb:idBudynku>
    </egb:EGB_Budynek>
  </gml:featureMember>
  <gml:featureMember>
    <egb:EGB_Budynek gml:id="PL.PZGiK.1.EGiB_B2_2021-03-01T10-00-00">
      <egb:idBudynku>146502_8.0001.14.01</egb:idBudynku>
    </egb:EGB_Budynek>
  </gml:featureMember>
  <gml:featureMember>
    <egb:EGB_OsobaFizyczna gml:id="PL.PZGiK.1.EGiB_OF1_2021-03-01T10-00-00">
      <egb:pierwszeImie>Jan</egb:pierwszeImie>
      <egb:pierwszyCzlonNazwiska>Kowalski</egb:pierwszyCzlonNazwiska>
    </egb:EGB_OsobaFizyczna>
  </gml:featureMember>
  <gml:featureMember>
    <egb:EGB_OsobaFizyczna gml:id="PL.PZGiK.1.EGiB_OF2_2021-03-01T10-00-00">
      <egb:pierwszeImie>Ewa</egb:pierwszeImie>
      <egb:pierwszyCzlonNazwiska>Kowalska</egb:pierwszyCzlonNazwiska>
    </egb:EGB_OsobaFizyczna>
  </gml:featureMember>
  <gml:featureMember>
    <egb:EGB_Malzenstwo gml:id="PL.PZGiK.1.EGiB_M1_2021-03-01T10-00-00"/>
  </gml:featureMember>
  <gml:featureMember>
    <egb:EGB_Instytucja gml:id="PL.PZGiK.1.EGiB_I1_2021-03-01T10-00-00">
      <egb:nazwaPelna>Gmina Testowo</egb:nazwaPelna>
    </egb:EGB_Instytucja>
  </gml:featureMember>
  <gml:featureMember>
    <egb:EGB_UdzialWeWlasnosci gml:id="PL.PZGiK.1.EGiB_U1_2021-03-01T10-00-00"/>
  </gml:featureMember>
  <gml:featureMember>
    <egb:EGB_UdzialWeWlasnosci gml:id="PL.PZGiK.1.EGiB_U2_2021-03-01T10-00-00"/>
  </gml:featureMember>
</gml:FeatureCollection>
