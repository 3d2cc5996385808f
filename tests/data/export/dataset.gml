<?xml version="1.0" encoding="UTF-8"?>
<gml:FeatureCollection xmlns:gml="http://www.opengis.net/gml/3.2" xmlns:xlink="http://www.w3.org/1999/xlink" xmlns:egb="urn:gugik:specyfikacje:gmlas:ewidencjaGruntowBudynkow:1.0" xmlns:ges="urn:gugik:specyfikacje:gmlas:geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0" xmlns:ot="urn:gugik:specyfikacje:gmlas:mapaZasadnicza:1.0" gml:id="export">
  <gml:featureMember>
    <egb:EGB_ObrebEwidencyjny gml:id="PL.PZGiK.1.EGiB_OB1_2021-03-01T10-00-00">
      <egb:startWersjaObiekt>2021-03-01T10:00:00</egb:startWersjaObiekt>
      <egb:idObrebu>146501_1.0001</egb:idObrebu>
    </egb:EGB_ObrebEwidencyjny>
  </gml:featureMember>
  <gml:featureMember>
    <egb:EGB_DzialkaEwidencyjna gml:id="PL.PZGiK.1.EGiB_D1_2021-03-01T10-00-00">
      <egb:startWersjaObiekt>2021-03-01T10:00:00</egb:startWersjaObiekt>
      <egb:dokument xlink:href="PL.PZGiK.1.EGiB_DOK1"/>
    </egb:EGB_DzialkaEwidencyjna>
  </gml:featureMember>
  <gml:featureMember>
    <egb:EGB_DzialkaEwidencyjna gml:id="PL.PZGiK.1.EGiB_D2_2021-03-01T10-00-00">
      <egb:startWersjaObiekt>2021-03-01T10:00:00</egb:startWersjaObiekt>
    </egb:EGB_DzialkaEwidencyjna>
  </gml:featureMember>
  <gml:featureMember>
    <egb:EGB_Budynek gml:id="PL.PZGiK.1.EGiB_B1_2021-03-01T10-00-00">
      <egb:startWersjaObiekt>2021-03-01T10:00:00</egb:startWersjaObiekt>
      <egb:idBudynku>146501_1.0001.12_BUD</egb:idBudynku>
      <egb:liczbaKondygnacjiNadziemnych>3</egb:liczbaKondygnacjiNadziemnych>
      <egb:powZabudowy>120.5</egb:powZabudowy>
      <egb:dzialkaZabudowana xlink:href="PL.PZGiK.1.EGiB_D1"/>
      <egb:dzialkaZabudowana xlink:href="PL.PZGiK.1.EGiB_D2"/>
    </egb:EGB_Budynek>
  </gml:featureMember>
  <gml:featureMember>
    <egb:EGB_Dokument gml:id="PL.PZGiK.1.EGiB_DOK1_2021-02-01T09-00-00"/>
  </gml:featureMember>
  <gml:featureMember>
    <ges:GES_PrzewodKanalizacyjny gml:id="PL.PZGiK.1.GESUT_P1_2021-03-01T10-00-00">
      <ges:status>Existing</ges:status>
      <ges:PRK_Srednica>300</ges:PRK_Srednica>
      <ges:rzednaObiektu xlink:href="PL.PZGiK.1.GESUT_R1"/>
    </ges:GES_PrzewodKanalizacyjny>
  </gml:featureMember>
  <gml:featureMember>
    <ges:GES_Rzedna gml:id="PL.PZGiK.1.GESUT_R1_2021-03-01T10-00-00">
      <ges:rzedna>101.25</ges:rzedna>
    </ges:GES_Rzedna>
  </gml:featureMember>
  <gml:featureMember>
    <ot:OT_Ogrodzenia gml:id="PL.PZGiK.1.BDOT500_OG1_2021-03-01T10-00-00">
      <ot:rodzajOgrodzenia>Gate</ot:rodzajOgrodzenia>
    </ot:OT_Ogrodzenia>
  </gml:featureMember>
  <gml:featureMember>
    <ot:OT_Rzedna gml:id="PL.PZGiK.1.BDOT500_R1_2021-03-01T10-00-00">
      <ot:rzedna>99.5</ot:rzedna>
    </ot:OT_Rzedna>
  </gml:featureMember>
</gml:FeatureCollection>
