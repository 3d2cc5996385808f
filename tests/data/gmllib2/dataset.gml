<?xml version="1.0" encoding="UTF-8"?>
<gml:FeatureCollection xmlns:gml="http://www.opengis.net/gml/3.2" xmlns:xlink="http://www.w3.org/1999/xlink" xmlns:egb="urn:gugik:specyfikacje:gmlas:ewidencjaGruntowBudynkow:1.0" xmlns:ges="urn:gugik:specyfikacje:gmlas:geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0" xmlns:rcn="urn:gugik:specyfikacje:gmlas:rejestrCenNieruchomosci:1.0" gml:id="test">
  <gml:featureMember>
    <egb:EGB_DzialkaEwidencyjna gml:id="PL.PZGiK.1.EGiB_D1_2021-03-01T10-00-00">
      <egb:startWersjaObiekt>2021-03-01T10:00:00</egb:startWersjaObiekt>
      <egb:podstawaUtworzeniaWersjiObiektu xlink:href="PL.PZGiK.1.EGiB_Z1"/>
      <egb:dokument xlink:href="PL.PZGiK.1.EGiB_DOK1"/>
    </egb:EGB_DzialkaEwidencyjna>
  </gml:featureMember>
  <gml:featureMember>
    <egb:EGB_Zmiana gml:id="PL.PZGiK.1.EGiB_Z1_2021-02-01T09-00-00">
      <egb:nrZmiany>Z-7/2021</egb:nrZmiany>
      <egb:dataAkceptacjiZmiany>2021-02-01T09:00:00</egb:dataAkceptacjiZmiany>
    </egb:EGB_Zmiana>
  </gml:featureMember>
  <gml:featureMember>
    <egb:EGB_Dokument gml:id="PL.PZGiK.1.EGiB_DOK1_2021-02-01T09-00-00"/>
  </gml:featureMember>
  <gml:featureMember>
    <egb:EGB_Budynek gml:id="PL.PZGiK.1.EGiB_B1_2021-03-01T10-00-00">
      <egb:idBudynku>146501_1.0001.12_BUD</egb:idBudynku>
      <egb:liczbaKondygnacjiNadziemnych>3</egb:liczbaKondygnacjiNadziemnych>
      <egb:powZabudowy>120.5</egb:powZabudowy>
      <egb:dzialkaZabudowana xlink:href="PL.PZGiK.1.EGiB_D1"/>
    </egb:EGB_Budynek>
  </gml:featureMember>
  <gml:featureMember>
    <egb:EGB_OsobaFizyczna gml:id="PL.PZGiK.1.EGiB_OF1_2021-03-01T10-00-00">
      <egb:pierwszeImie>Anna</egb:pierwszeImie>
      <egb:pierwszyCzlonNazwiska>Nowak</egb:pierwszyCzlonNazwiska>
      <egb:plec>zenska</egb:plec>
      <egb:adresZameldowania xlink:href="PL.PZGiK.1.EGiB_A1"/>
    </egb:EGB_OsobaFizyczna>
  </gml:featureMember>
  <gml:featureMember>
    <egb:EGB_AdresPodmiotu gml:id="PL.PZGiK.1.EGiB_A1_2021-03-01T10-00-00"/>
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
    <rcn:RCN_Transakcja gml:id="PL.PZGiK.1.RCN_T1_2021-03-01T10-00-00">
      <rcn:oznaczenieTransakcji>T/15/2021</rcn:oznaczenieTransakcji>
      <rcn:cenaTransakcjiBrutto>350000</rcn:cenaTransakcjiBrutto>
      <rcn:podstawaPrawna xlink:href="PL.PZGiK.1.RCN_DOK1"/>
      <rcn:nieruchomosc xlink:href="PL.PZGiK.1.RCN_N1"/>
      <rcn:nieruchomosc xlink:href="PL.PZGiK.1.RCN_BRAK"/>
    </rcn:RCN_Transakcja>
  </gml:featureMember>
  <gml:featureMember>
    <rcn:RCN_Dokument gml:id="PL.PZGiK.1.RCN_DOK1">
      <rcn:oznaczenieDokumentu>Rep. A 123/2021</rcn:oznaczenieDokumentu>
    </rcn:RCN_Dokument>
  </gml:featureMember>
  <gml:featureMember>
    <rcn:RCN_Nieruchomosc gml:id="PL.PZGiK.1.RCN_N1">
      <rcn:opis>lokal mieszkalny</rcn:opis>
    </rcn:RCN_Nieruchomosc>
  </gml:featureMember>
</gml:FeatureCollection>
