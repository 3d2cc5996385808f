<?xml version="1.0" encoding="UTF-8"?>
<gml:FeatureCollection xmlns:gml="http://www.opengis.net/gml/3.2" xmlns:egb="ewidencjaGruntowIBudynkow:1.0" xmlns:ges="urn:gugik:specyfikacje:gmlas:gesut:1.0" xmlns:ot="urn:gugik:specyfikacje:gmlas:bazaDanychObiektowTopograficznych500:1.0" gml:id="faults">
  <!-- B1 lacks rodzajWgKST (rule 20022); B2 is complete. -->
  <gml:featureMember>
    <egb:EGB_Budynek gml:id="B1">
      <egb:idBudynku>146501_8.0001.1_BUD</egb:idBudynku>
      <egb:liczbaKondygnacjiNadziemnych>2</egb:liczbaKondygnacjiNadziemnych>
    </egb:EGB_Budynek>
  </gml:featureMember>
  <gml:featureMember>
    <egb:EGB_Budynek gml:id="B2">
      <egb:idBudynku>146501_8.0001.2_BUD</egb:idBudynku>
      <egb:rodzajWgKST>Residential</egb:rodzajWgKST>
      <egb:liczbaKondygnacjiNadziemnych>1</egb:liczbaKondygnacjiNadziemnych>
    </egb:EGB_Budynek>
  </gml:featureMember>
  <!-- W1 runs 0.5 to 20.5 and back to 10.5: its last segment repeats the second, with a 0-degree
       angle at 20.5. W2 turns at a right angle. -->
  <gml:featureMember>
    <ges:GES_PrzewodWodociagowy gml:id="W1">
      <ges:geometria><gml:LineString gml:id="W1g"><gml:posList>0.5 0.5 10.5 0.5 20.5 0.5 10.5 0.5</gml:posList></gml:LineString></ges:geometria>
    </ges:GES_PrzewodWodociagowy>
  </gml:featureMember>
  <gml:featureMember>
    <ges:GES_PrzewodWodociagowy gml:id="W2">
      <ges:geometria><gml:LineString gml:id="W2g"><gml:posList>0.5 0.5 0.5 10.5 10.5 10.5</gml:posList></gml:LineString></ges:geometria>
    </ges:GES_PrzewodWodociagowy>
  </gml:featureMember>
  <!-- BDOT500 structures: OB1 follows W1's course, OB2 W2's. -->
  <gml:featureMember>
    <ot:OT_Budowle gml:id="OB1">
      <ot:geometria><gml:LineString gml:id="OB1g"><gml:posList>0.5 0.5 10.5 0.5 20.5 0.5 10.5 0.5</gml:posList></gml:LineString></ot:geometria>
    </ot:OT_Budowle>
  </gml:featureMember>
  <gml:featureMember>
    <ot:OT_Budowle gml:id="OB2">
      <ot:geometria><gml:LineString gml:id="OB2g"><gml:posList>0.5 0.5 0.5 10.5 10.5 10.5</gml:posList></gml:LineString></ot:geometria>
    </ot:OT_Budowle>
  </gml:featureMember>
  <!-- D1 is registered at 0.0150 ha but its square measures 0.0100 ha; D2 matches. -->
  <gml:featureMember>
    <egb:EGB_DzialkaEwidencyjna gml:id="D1">
      <egb:idDzialki>146501_8.0001.1</egb:idDzialki>
      <egb:geometria><gml:Polygon gml:id="D1g"><gml:exterior><gml:LinearRing><gml:posList>0 0 0 10 10 10 10 0 0 0</gml:posList></gml:LinearRing></gml:exterior></gml:Polygon></egb:geometria>
      <egb:poleEwidencyjne uom="ha">0.0150</egb:poleEwidencyjne>
    </egb:EGB_DzialkaEwidencyjna>
  </gml:featureMember>
  <gml:featureMember>
    <egb:EGB_DzialkaEwidencyjna gml:id="D2">
      <egb:idDzialki>146501_8.0001.2</egb:idDzialki>
      <egb:geometria><gml:Polygon gml:id="D2g"><gml:exterior><gml:LinearRing><gml:posList>20 0 20 10 30 10 30 0 20 0</gml:posList></gml:LinearRing></gml:exterior></gml:Polygon></egb:geometria>
      <egb:poleEwidencyjne uom="ha">0.0100</egb:poleEwidencyjne>
    </egb:EGB_DzialkaEwidencyjna>
  </gml:featureMember>
</gml:FeatureCollection>
