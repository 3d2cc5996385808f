<?xml version="1.0" encoding="UTF-8"?>
<gml:FeatureCollection xmlns:gml="http://www.opengis.net/gml/3.2" xmlns:rcn="urn:gugik:specyfikacje:gmlas:rejestrCenNieruchomosci:1.0" gml:id="rcn">
  <gml:featureMember>
    <rcn:RCN_Transakcja gml:id="PL.PZGiK.1.RCN_T2">
      <rcn:idIIP>
        <rcn:RCN_IdentyfikatorIIP>
          <rcn:lokalnyId>T2</rcn:lokalnyId>
          <rcn:przestrzenNazw>PL.PZGiK.1.RCN</rcn:przestrzenNazw>
        </rcn:RCN_IdentyfikatorIIP>
      </rcn:idIIP>
      <rcn:oznaczenieTransakcji>T/16/2021</rcn:oznaczenieTransakcji>
      <rcn:rodzajTransakcji>1</rcn:rodzajTransakcji>
      <rcn:cenaTransakcjiBrutto>410000.5</rcn:cenaTransakcjiBrutto>
    </rcn:RCN_Transakcja>
  </gml:featureMember>
  <gml:featureMember>
    <rcn:RCN_Dokument gml:id="PL.PZGiK.1.RCN_DOK2">
      <rcn:oznaczenieDokumentu>Rep. A 124/2021</rcn:oznaczenieDokumentu>
      <rcn:tworcaDokumentu>Notariusz</rcn:tworcaDokumentu>
    </rcn:RCN_Dokument>
  </gml:featureMember>
</gml:FeatureCollection>
