<?xml version="1.0" encoding="utf-8"?>
<!-- The statistics laid out as one table for export (~/Inquiry/StatResultExport.aspx): a row for
     each option (each header of a matrix question) and for each text written. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" indent="no" />
  <xsl:template match="/Query">
    <table border="1">
      <tr><th>题号</th><th>题目</th><th>选项</th><th>人数</th></tr>
      <xsl:for-each select="Column/Title">
        <xsl:variable name="no" select="count(preceding::Title) + 1" />
        <xsl:variable name="name" select="TitleName" />
        <xsl:for-each select="Option">
          <xsl:choose>
            <xsl:when test="Header">
              <xsl:for-each select="Header"><tr><td><xsl:value-of select="$no" /></td><td><xsl:value-of select="$name" /></td><td><xsl:value-of select="concat(../OptionName, ' - ', HeaderName)" /></td><td><xsl:value-of select="Count" /></td></tr></xsl:for-each>
            </xsl:when>
            <xsl:otherwise><tr><td><xsl:value-of select="$no" /></td><td><xsl:value-of select="$name" /></td><td><xsl:value-of select="OptionName" /></td><td><xsl:value-of select="Count" /></td></tr></xsl:otherwise>
          </xsl:choose>
        </xsl:for-each>
        <xsl:for-each select="Answer"><tr><td><xsl:value-of select="$no" /></td><td><xsl:value-of select="$name" /></td><td><xsl:value-of select="." /></td><td></td></tr></xsl:for-each>
      </xsl:for-each>
      <tr><td colspan="3">答卷数</td><td><xsl:value-of select="Total" /></td></tr>
    </table>
  </xsl:template>
</xsl:stylesheet>
