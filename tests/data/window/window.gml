<?xml version="1.0" encoding="UTF-8"?>
<gml:FeatureCollection xmlns:gml="http://www.opengis.net/gml/3.2" xmlns:xlink="http://www.w3.org/1999/xlink" xmlns:egb="urn:gugik:specyfikacje:gmlas:ewidencjaGruntowBudynkow:1.0" xmlns:ges="urn:gugik:specyfikacje:gmlas:geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0" gml:id="window">
  <gml:featureMember>
    <egb:EGB_JednostkaRejestrowaGruntow gml:id="PL.PZGiK.1.EGiB_G1_2021-03-01T10-00-00">
      <egb:idJednostkiRejestrowej>146502_8.0001.G1</egb:idJednostkiRejestrowej>
    </egb:EGB_JednostkaRejestrowaGruntow>
  </gml:featureMember>
  <gml:featureMember>
    <egb:EGB_JednostkaRejestrowaGruntow gml:id="PL.PZGiK.1.EGiB_G2_2021-03-01T10-00-00">
      <egb:idJednostkiRejestrowej>146502_8.0002.G2</egb:idJednostkiRejestrowej>
    </egb:EGB_JednostkaRejestrowaGruntow>
  </gml:featureMember>
  <gml:featureMember>
    <egb:EGB_JednostkaRejestrowaBudynkow gml:id="PL.PZGiK.1.EGiB_B1J_2021-03-01T10-00-00">
      <egb:idJednostkiRejestrowej>146502_8.0001.B1</egb:idJednostkiRejestrowej>
    </egb:EGB_JednostkaRejestrowaBudynkow>
  </gml:featureMember>
  <gml:featureMember>
    <egb:EGB_JednostkaRejestrowaLokali gml:id="PL.PZGiK.1.EGiB_L1J_2021-03-01T10-00-00">
      <egb:idJednostkiRejestrowej>146502_8.0001.L1</egb:idJednostkiRejestrowej>
    </egb:EGB_JednostkaRejestrowaLokali>
  </gml:featureMember>
  <gml:featureMember>
    <egb:EGB_DzialkaEwidencyjna gml:id="PL.PZGiK.1.EGiB_D1_2021-03-01T10-00-00">
      <egb:idDzialki>146502_8.0001.12/3</egb:idDzialki>
      <egb:JRG2 xlink:href="PL.PZGiK.1.EGiB_G1"/>
      <egb:punktGranicyDzialki xlink:href="PL.PZGiK.1.EGiB_P1"/>
    </egb:EGB_DzialkaEwidencyjna>
  </gml:featureMember>
  <gml:featureMember>
    <egb:EGB_DzialkaEwidencyjna gml:id="PL.PZGiK.1.EGiB_D2_2021-03-01T10-00-00">
      <egb:idDzialki>146502_8.0001.12/4</egb:idDzialki>
      <egb:JRG2 xlink:href="PL.PZGiK.1.EGiB_G1"/>
      <egb:punktGranicyDzialki xlink:href="PL.PZGiK.1.EGiB_P1"/>
    </egb:EGB_DzialkaEwidencyjna>
  </gml:featureMember>
  <gml:featureMember>
    <egb:EGB_PunktGraniczny gml:id="PL.PZGiK.1.EGiB_P1_2021-03-01T10-00-00">
      <egb:idPunktu>146502_8.0001.101</egb:idPunktu>
    </egb:EGB_PunktGraniczny>
  </gml:featureMember>
  <gml:featureMember>
    <egb:EGB_Budynek gml:id="PL.PZGiK.1.EGiB_BU1_2021-03-01T10-00-00">
      <egb:idBudynku>146502_8.0001.12/3.1_BUD</egb:idBudynku>
      <egb:JRBdlaBudynku xlink:href="PL.PZGiK.1.EGiB_B1J"/>
    </egb:EGB_Budynek>
  </gml:featureMember>
  <gml:featureMember>
    <egb:EGB_OsobaFizyczna gml:id="PL.PZGiK.1.EGiB_OF1_2021-03-01T10-00-00">
      <egb:pierwszeImie>Jan</egb:pierwszeImie>
      <egb:pierwszyCzlonNazwiska>Kowalski</egb:pierwszyCzlonNazwiska>
      <egb:plec>meska</egb:plec>
      <egb:adresZameldowania xlink:href="PL.PZGiK.1.EGiB_A1"/>
    </egb:EGB_OsobaFizyczna>
  </gml:featureMember>
  <gml:featureMember>
    <egb:EGB_Instytucja gml:id="PL.PZGiK.1.EGiB_I1_2021-03-01T10-00-00">
      <egb:nazwaPelna>Gmina Testowo</egb:nazwaPelna>
      <egb:adresSiedziby xlink:href="PL.PZGiK.1.EGiB_A2"/>
    </egb:EGB_Instytucja>
  </gml:featureMember>
  <gml:featureMember>
    <egb:EGB_AdresPodmiotu gml:id="PL.PZGiK.1.EGiB_A1_2021-03-01T10-00-00">
      <egb:kraj>Polska</egb:kraj>
      <egb:miejscowosc>Testowo</egb:miejscowosc>
      <egb:ulica>Polna</egb:ulica>
      <egb:numerPorzadkowy>1</egb:numerPorzadkowy>
    </egb:EGB_AdresPodmiotu>
  </gml:featureMember>
  <gml:featureMember>
    <egb:EGB_AdresPodmiotu gml:id="PL.PZGiK.1.EGiB_A2_2021-03-01T10-00-00">
      <egb:kraj>Polska</egb:kraj>
      <egb:miejscowosc>Testowo</egb:miejscowosc>
      <egb:ulica>Rynek</egb:ulica>
      <egb:numerPorzadkowy>5</egb:numerPorzadkowy>
    </egb:EGB_AdresPodmiotu>
  </gml:featureMember>
  <gml:featureMember>
    <egb:EGB_UdzialWeWlasnosci gml:id="PL.PZGiK.1.EGiB_U1_2021-03-01T10-00-00">
      <egb:rodzajPrawa>wlasnosc</egb:rodzajPrawa>
      <egb:licznikUlamkaOkreslajacegoWartoscUdzialu>1</egb:licznikUlamkaOkreslajacegoWartoscUdzialu>
      <egb:mianownikUlamkaOkreslajacegoWartoscUdzialu>1</egb:mianownikUlamkaOkreslajacegoWartoscUdzialu>
      <egb:przedmiotUdzialuWlasnosci xlink:href="PL.PZGiK.1.EGiB_G1"/>
      <egb:podmiotUdzialuWlasnosci xlink:href="PL.PZGiK.1.EGiB_OF1"/>
    </egb:EGB_UdzialWeWlasnosci>
  </gml:featureMember>
  <gml:featureMember>
    <ges:GES_PrzewodWodociagowy gml:id="PL.PZGiK.1.GESUT_W1_2021-03-01T10-00-00">
      <ges:PRZ_TypPrzewoduWodociagowego>rozdzielczy</ges:PRZ_TypPrzewoduWodociagowego>
      <ges:PRK_Srednica>150</ges:PRK_Srednica>
    </ges:GES_PrzewodWodociagowy>
  </gml:featureMember>
</gml:FeatureCollection>
