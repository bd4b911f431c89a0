// The ten sections of a DP account entry, shared by the Create and Verify-edit pages: the callback
// panel of each, its save and reload commands and the answers that say whether it is saved.
var Sections = [
    { panel: 'CbpNameAddress', save: 'SaveNameAddress', saved: 'cpSaveNameAddress', unsaved: 'cpNameAddressUnSaved' },
    { panel: 'CbpContactPan', save: 'SaveContactPan', load: 'BindContactPanUnsaved', enter: 'NameAdrsNext', saved: 'cpSaveContactPan', unsaved: 'cpContactPanUnSaved' },
    { panel: 'CbpUserDefined', save: 'SaveUserField', load: 'BindUserFldUnSaved', saved: 'cpSaveUserFld', unsaved: 'cpUserFldUnSaved' },
    { panel: 'CbpSecondAccountHlder', save: 'SaveScndAcntHlder', load: 'BindScndAcntHlderUnSaved', saved: 'cpSaveScndAcntHlder', unsaved: 'cpScndAcntHlderUnSaved' },
    { panel: 'CbpThirdAccountHlder', save: 'SaveThirdAcntHlder', load: 'BindThirdAcntHlderUnSaved', saved: 'cpSaveThirdAcntHlder', unsaved: 'cpThirdAcntHlderUnSaved' },
    { panel: 'CbpProductDtls', save: 'SaveProductDtls', load: 'BindProductDtlsUnSaved', enter: 'BindProductDtls', saved: 'cpSaveProductDtls', unsaved: 'cpProductDtlsUnSaved' },
    { panel: 'CbpPOADtls', save: 'SavePOADtls', load: 'BindPoaDtlsUnSaved', saved: 'cpSavePOADtls', unsaved: 'cpPOADtlsUnSaved' },
    { panel: 'CbpNomineeNameAdrs', save: 'SaveNomineeNameAdrs', load: 'NomineeNameAdrsUnSaved', saved: 'cpSaveNomineeNameAdrs', unsaved: 'cpNomineeNameAdrsUnSaved' },
    { panel: 'CbpGurdianNameAdrs', save: 'SaveGurdianNameAdrs', load: 'GurdianNameAdrsUnSaved', saved: 'cpSaveGurdianNameAdrs', unsaved: 'cpGurdianNameAdrsUnSaved' },
    { panel: 'CbpNomGurdianNameAdrs', save: 'SaveNomGurdianNameAdrs', load: 'NomGurdianNameAdrsUnSaved', saved: 'cpSaveNomGurdianNameAdrs', unsaved: 'cpNomGurdianNameAdrsUnSaved' }
];
var CurrentApp = '';

// Shows the i-th of the page's section divs (class "section", in order).
function ShowSection(i) {
    document.getElementById('Entry').style.display = 'block';
    var divs = document.getElementsByClassName('section');
    for (var k = 0; k < divs.length; k++) divs[k].style.display = k == i ? 'block' : 'none';
}
function SaveSection(i) { window[Sections[i].panel].PerformCallback(Sections[i].save); }
function NextSection(i) {
    var next = Sections[i + 1];
    if (next.enter) window[next.panel].PerformCallback(next.enter + '~' + CurrentApp);
    ShowSection(i + 1);
}
// Reloads a section (or every section) of the draft, each telling whether it is saved.
function LoadSection(i) { window[Sections[i].panel].PerformCallback(i == 0 ? 'BindFrstHolderUnSaved~' + CurrentApp : Sections[i].load); }
function LoadSections(app) {
    CurrentApp = app;
    for (var i = 0; i < Sections.length; i++) LoadSection(i);
    ShowSection(0);
}
// A page's InfoCells[id], if any, names the div each value is shown in (one div for a run of the same name).
function Show(id, labels, values) {
    var cells = (window.InfoCells || {})[id] || [], html = '';
    for (var i = 0; i < labels.length; i++) {
        if (cells[i] != cells[i - 1]) html += (i ? '</div>' : '') + '<div id="' + cells[i] + '">';
        html += labels[i] + ': <b>' + (values[i] || '').replace(/&/g, '&amp;').replace(/</g, '&lt;') + '</b><br />';
    }
    document.getElementById(id).innerHTML = html + (cells.length ? '</div>' : '');
}
// Marks the panel's section saved or not, and shows the KYC values the panel answers.
function SectionEndCallback(s) {
    for (var i = 0; i < Sections.length; i++) {
        if (window[Sections[i].panel] != s) continue;
        if (s[Sections[i].saved] == 'T') document.getElementById('Status' + i).innerHTML = 'Saved';
        else if (s[Sections[i].unsaved] == 'T') document.getElementById('Status' + i).innerHTML = 'Not saved';
    }
    if (s == CbpNameAddress && s.cpBindFrstHlder)
        Show('FrstHlderInfo', ['First name', 'Middle name', 'Last name', "Father's name", 'Address 1', 'Address 2', 'Address 3', 'City', 'PIN', 'State',
            'Country', 'Same address', 'Permanent address 1', 'Permanent address 2', 'Permanent address 3', 'City', 'PIN', 'State', 'Country'], s.cpBindFrstHlder.split('~'));
    if (s == CbpContactPan && s.cpBindFrstHlder)
        Show('ContactInfo', ['Office phone', 'Home phone', 'Fax', 'Mobile', 'E-mail', 'PAN exempt', 'PAN'], s.cpBindFrstHlder.split('~'));
    if (s == CbpProductDtls && s.cpBindProductDtls)
        Show('ProductInfo', ['Date of birth', 'Gender', 'Occupation', 'Annual income', 'Nationality', 'Status'], s.cpBindProductDtls.split('~'));
}
