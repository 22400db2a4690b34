<?xml version="1.0" encoding="utf-8"?>
<!-- The statistics of a questionnaire's answer sheets (~/Inquiry/StatResult.aspx): for each question
     how many sheets chose each option (each header of a matrix question) and the texts written. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" indent="no" />
  <xsl:template match="/Query">
    <div class="inquiryResult">
      <h3><xsl:value-of select="QueryName" /></h3>
      <p>答卷数：<span class="inquiryTotal"><xsl:value-of select="Total" /></span></p>
      <xsl:for-each select="Column/Title">
        <table class="inquiryTitle" border="1">
          <caption>
            <xsl:value-of select="../../TitlePrefix" />
            <xsl:value-of select="count(preceding::Title) + 1" />
            <xsl:text>. </xsl:text>
            <xsl:value-of select="TitleName" />
            <xsl:text>（答题数：</xsl:text><xsl:value-of select="Total" /><xsl:text>）</xsl:text>
          </caption>
          <xsl:choose>
            <xsl:when test="TitleTypeID = 3">
              <tr><th></th><xsl:for-each select="Option[1]/Header"><th><xsl:value-of select="HeaderName" /></th></xsl:for-each></tr>
              <xsl:for-each select="Option">
                <tr><td><xsl:value-of select="OptionName" /></td><xsl:for-each select="Header"><td><xsl:value-of select="Count" /></td></xsl:for-each></tr>
              </xsl:for-each>
            </xsl:when>
            <xsl:otherwise>
              <xsl:for-each select="Option">
                <tr>
                  <td><xsl:value-of select="OptionName" /></td>
                  <td class="inquiryCount"><xsl:value-of select="Count" /></td>
                  <td><xsl:if test="../../../Total &gt; 0"><xsl:value-of select="format-number(Count * 100 div ../../../Total, '0.0')" />%</xsl:if></td>
                </tr>
              </xsl:for-each>
            </xsl:otherwise>
          </xsl:choose>
          <xsl:for-each select="Answer"><tr><td colspan="3"><xsl:value-of select="." /></td></tr></xsl:for-each>
        </table>
      </xsl:for-each>
    </div>
  </xsl:template>
</xsl:stylesheet>
