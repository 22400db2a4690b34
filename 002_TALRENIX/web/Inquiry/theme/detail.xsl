<?xml version="1.0" encoding="utf-8"?>
<!-- One answer sheet (~/Inquiry/detail.aspx): the questionnaire of default.xsl with the answers of
     the sheet at AnswerUrl marked and no submit button. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:import href="default.xsl" />
  <xsl:variable name="mode" select="'detail'" />
</xsl:stylesheet>
