<?xml version="1.0" encoding="utf-8"?>
<!-- The questionnaire as a form (~/Inquiry/View.aspx): the answer XML at AnswerUrl is filled from
     the form and posted to ~/Inquiry/save.aspx. detail.xsl shows an answer sheet with it. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" indent="no" />
  <xsl:variable name="mode" select="'view'" />
  <xsl:template match="/Query">
    <div class="inquiry">
      <h3><xsl:value-of select="QueryName" /></h3>
      <div class="inquiryHeader"><xsl:value-of select="Header" /></div>
      <xsl:for-each select="Column">
        <xsl:if test="../IsDisplayColumn = 1"><h4><xsl:value-of select="ColumnName" /></h4></xsl:if>
        <xsl:for-each select="Title">
          <xsl:variable name="id" select="TitleID" />
          <div class="inquiryTitle">
            <p>
              <xsl:value-of select="../../TitlePrefix" />
              <xsl:choose>
                <xsl:when test="../../IsTitleNoSort = 1"><xsl:value-of select="count(preceding::Title) + 1" /></xsl:when>
                <xsl:otherwise><xsl:value-of select="position()" /></xsl:otherwise>
              </xsl:choose>
              <xsl:text>. </xsl:text>
              <xsl:value-of select="TitleName" />
            </p>
            <xsl:choose>
              <xsl:when test="TitleTypeID = 3">
                <table>
                  <tr><th></th><xsl:for-each select="Header"><th><xsl:value-of select="HeaderName" /></th></xsl:for-each></tr>
                  <xsl:for-each select="Option">
                    <xsl:variable name="item" select="OptionID" />
                    <tr>
                      <td><xsl:value-of select="OptionName" /></td>
                      <xsl:for-each select="../Header">
                        <td><input type="radio" name="m{$id}_{$item}" value="{HeaderID}" /></td>
                      </xsl:for-each>
                    </tr>
                  </xsl:for-each>
                </table>
              </xsl:when>
              <xsl:when test="TitleTypeID = 4">
                <textarea name="t{$id}" rows="3" cols="60"></textarea>
              </xsl:when>
              <xsl:otherwise>
                <xsl:for-each select="Option">
                  <label>
                    <input name="t{$id}" value="{OptionID}">
                      <xsl:attribute name="type"><xsl:choose><xsl:when test="../TitleTypeID = 1">radio</xsl:when><xsl:otherwise>checkbox</xsl:otherwise></xsl:choose></xsl:attribute>
                    </input>
                    <xsl:value-of select="OptionName" />
                  </label>
                  <xsl:if test="OtherLength != 0"><input type="text" name="o{OptionID}" maxlength="{OtherLength}" /></xsl:if>
                </xsl:for-each>
              </xsl:otherwise>
            </xsl:choose>
          </div>
        </xsl:for-each>
      </xsl:for-each>
      <div class="inquiryFooter"><xsl:value-of select="Footer" /></div>
      <xsl:if test="$mode = 'view'"><input type="button" value="提交" onclick="InquirySubmit();" /></xsl:if>
      <script type="text/javascript">
        var InquiryAnswerUrl = '<xsl:value-of select="AnswerUrl" />';
        <xsl:text disable-output-escaping="yes"><![CDATA[
function InquiryGet(url) { var x = new XMLHttpRequest(); x.open('GET', url, false); x.send(null); return x.responseXML; }
function InquiryNode(node, name) { return node.getElementsByTagName(name)[0]; }
function InquiryArg(name) { var m = new RegExp('[?&]' + name + '=([^&]*)', 'i').exec(location.search); return m ? decodeURIComponent(m[1]) : ''; }
function InquiryEach(d, f) {
  var titles = d.getElementsByTagName('Title');
  for (var i = 0; i < titles.length; i++)
    f(titles[i], InquiryNode(titles[i], 'TitleID').textContent, InquiryNode(titles[i], 'TitleTypeID').textContent, titles[i].getElementsByTagName('Answer'));
}
function InquirySubmit() {
  var d = InquiryGet(InquiryAnswerUrl);
  InquiryNode(d, 'ResourceType').textContent = InquiryArg('ResourceType');
  InquiryNode(d, 'ResourceCode').textContent = InquiryArg('ResourceCode');
  InquiryEach(d, function (t, id, type, a) {
    if (type == '3') {
      for (var j = a.length - 1; j >= 0; j--) {
        var c = document.querySelector('input[name="m' + id + '_' + InquiryNode(a[j], 'ItemID').textContent + '"]:checked');
        if (c) InquiryNode(a[j], 'HeadID').textContent = c.value; else t.removeChild(a[j]);
      }
    } else if (type == '4') {
      a[0].childNodes[1].textContent = document.getElementsByName('t' + id)[0].value;
    } else {
      var ids = [], inputs = document.getElementsByName('t' + id);
      for (var k = 0; k < inputs.length; k++) {
        if (!inputs[k].checked) continue;
        var other = document.getElementsByName('o' + inputs[k].value);
        if (other.length) a[0].childNodes[1].textContent = inputs[k].value + '|' + other[0].value; else ids.push(inputs[k].value);
      }
      a[0].childNodes[0].textContent = ids.join(',');
    }
  });
  var x = new XMLHttpRequest(); x.open('POST', '$Root$/Inquiry/save.aspx', false); x.send(d);
  alert(InquiryNode(x.responseXML, 'Msg').textContent);
}
function InquiryShow() {
  InquiryEach(InquiryGet(InquiryAnswerUrl), function (t, id, type, a) {
    for (var j = 0; j < a.length; j++) {
      if (type == '3') { var c = document.querySelector('input[name="m' + id + '_' + InquiryNode(a[j], 'ItemID').textContent + '"][value="' + InquiryNode(a[j], 'HeadID').textContent + '"]'); if (c) c.checked = true; }
      else if (type == '4') document.getElementsByName('t' + id)[0].value = a[j].childNodes[1].textContent;
      else {
        var ids = a[j].childNodes[0].textContent.split(','), other = a[j].childNodes[1].textContent.split('|');
        if (other.length > 1) { ids.push(other[0]); document.getElementsByName('o' + other[0])[0].value = other.slice(1).join('|'); }
        var inputs = document.getElementsByName('t' + id);
        for (var k = 0; k < inputs.length; k++) inputs[k].checked = ids.indexOf(inputs[k].value) >= 0;
      }
    }
  });
}
]]></xsl:text>
        <xsl:if test="$mode = 'detail'">InquiryShow();</xsl:if>
      </script>
    </div>
  </xsl:template>
</xsl:stylesheet>
