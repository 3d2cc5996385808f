<?xml version="1.0" encoding="UTF-8"?>
<gml:FeatureCollection xmlns:gml="http://www.opengis.net/gml/3.2" xmlns:xlink="http://www.w3.org/1999/xlink" xmlns:rcn="urn:gugik:specyfikacje:gmlas:rejestrCenNieruchomosci:1.0" gml:id="rcn">
  <gml:featureMember>
    <rcn:RCN_Transakcja gml:id="PL.PZGiK.1.RCN_T1">
      <rcn:oznaczenieTransakcji>T/15/2021</rcn:oznaczenieTransakcji>
      <rcn:nieruchomosc xlink:href="PL.PZGiK.1.RCN_N1"/>
    </rcn:RCN_Transakcja>
  </gml:featureMember>
  <gml:featureMember>
    <rcn:RCN_Nieruchomosc gml:id="PL.PZGiK.1.RCN_N1">
      <rcn:opis>dwie dzialki</rcn:opis>
      <rcn:dzialka xlink:href="PL.PZGiK.1.RCN_D1"/>
      <rcn:dzialka xlink:href="PL.PZGiK.1.RCN_D2"/>
    </rcn:RCN_Nieruchomosc>
  </gml:featureMember>
  <gml:featureMember>
    <rcn:RCN_Dzialka gml:id="PL.PZGiK.1.RCN_D1">
      <rcn:idDzialki>146501_1.0001.7</rcn:idDzialki>
      <rcn:przeznaczenieWMPZP>1</rcn:przeznaczenieWMPZP>
    </rcn:RCN_Dzialka>
  </gml:featureMember>
  <gml:featureMember>
    <rcn:RCN_Dzialka gml:id="PL.PZGiK.1.RCN_D2">
      <rcn:idDzialki>146501_1.0001.8</rcn:idDzialki>
    </rcn:RCN_Dzialka>
  </gml:featureMember>
</gml:FeatureCollection>
